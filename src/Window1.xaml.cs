/*
 * A launch window that runs an external updater check and hands control over to MainWindow,
 * closing itself. The constructor starts the async update check without awaiting it, so Start runs
 * as soon as the check reaches its first await or returns early. Start spawns a thread that calls
 * Start_Start, which marshals three steps onto the dispatcher in order: create MainWindow, show
 * it, and close this window. ESC_Click performs the same hand-over directly on the UI thread. The
 * mn field holds whichever MainWindow was created last, and CB_to_List gathers the checkboxes CB_1
 * to CB_840 into one list.
 */
using System;
using System.Windows;
using Telegram.Bot;
using System.Net.Http;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Threading;
using Newtonsoft.Json;

namespace GALLERIO
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    /// Меню запуска
    public partial class Window1 : Window
    {
        /// <summary>
        /// Просторные глобальные переменные
        /// </summary>
        MainWindow mn;
        /// <summary>
        /// Container released by Dispose(bool) on the disposing path; it starts as null, and in
        /// that case Dispose does nothing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sent to the updater as the first part of its argument string; ToString yields "1.0.0"
        /// here.
        /// </summary>
        readonly Version _version = new Version(1, 0, 0);
        /// <summary>
        /// Incremented only by timer1_Tick; nothing here resets it.
        /// </summary>
        int count_tick = 0; //цикличный счетчик таймера

        public Window1()
        {
            // Must run first: it creates the XAML elements, including ProgBar_01, that Start
            // touches.
            InitializeComponent();
            // Start_up is async void and isn't awaited, so the constructor moves on to Start once
            // CheckForUpdates reaches its first await, or as soon as it returns early when the
            // updater file is absent.
            Start_up();
            Start();
        }

        /// <summary>
        /// Releases components only when disposing is true; a false argument or a null container
        /// leaves everything untouched.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Launches the updater executable found beside the application, passing the current
        /// version and the version-file link, then waits for an updater process to end. It returns
        /// early when the executable doesn't exist, or when no process with the updater's name is
        /// found after the delay.
        /// </summary>
        async Task CheckForUpdates()
        {
            const string VersionFileLink = @"https://updates.example/updater/raw/master/version.txt";
            // Used both to build the executable's file name and to look up the running process by
            // name, so the two must stay identical.
            const string UpdaterName = "Updater";

            // Example: with a StartupPath of C:\App the result is C:\App\Updater.exe.
            string updaterFileName = System.Windows.Forms.Application.StartupPath + @"\" + UpdaterName + ".exe";
            // Without the updater file there is no update check at all, and the method completes
            // synchronously.
            if (!System.IO.File.Exists(updaterFileName))
            {
                return;
            }

            // The version and the link are joined by one space into a single argument string; the
            // Process object returned by Start is not kept.
            System.Diagnostics.Process.Start(updaterFileName, _version?.ToString() + " " + VersionFileLink);
            // Gives the started process time to appear in the process list before it is looked up
            // by name.
            await Task.Delay(1500);

            // The lookup goes by name, so any running process called Updater matches, and only the
            // first entry in the array is waited on.
            Process[] updater = Process.GetProcessesByName(UpdaterName);
            // The updater may already have exited during the delay or failed to start; either way
            // there is nothing to wait for.
            if (updater.Length == 0)
            {
                return;
            }

            // WaitForExit is synchronous. After the await above, the method resumes on the
            // caller's synchronization context, so when Start_up was called from the constructor
            // on the UI thread, that thread is held until the updater exits.
            updater[0].WaitForExit();
        }

        /// <summary>
        /// Lets the constructor start the update check; because it is async void, the constructor
        /// cannot observe its completion or any exception from CheckForUpdates.
        /// </summary>
        private async void Start_up()
        {
            await CheckForUpdates();
        }

        public void Start()
        {
            // Puts the progress bar into determinate mode at zero before the hand-over thread
            // starts.
            ProgBar_01.IsIndeterminate = false;
            ProgBar_01.Value = 0;
            // A separate thread is needed so that Start_Start sees CheckAccess return false and
            // takes the Dispatcher.Invoke path; called on the UI thread it would do nothing.
            new System.Threading.Thread(Start_Start).Start();
        }

        /// <summary>
        /// Counts ticks and retries the hand-over on every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            count_tick++;
            // If this handler runs on the window's dispatcher thread, CheckAccess in Start_Start
            // returns true and the call has no effect.
            Start_Start();

            if (count_tick >= 100)
            {
            }
        }

        /// <summary>
        /// Returns CB_1 through CB_840 in numeric order, added in 84 batches of ten through a
        /// reused temp array. List index i holds CB_(i+1): index 0 is CB_1 and index 839 is CB_840.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Controls.CheckBox> CB_to_List()
        {

            System.Collections.Generic.List<System.Windows.Controls.CheckBox> CBs = new System.Collections.Generic.List<System.Windows.Controls.CheckBox>();
            // Each batch is a fresh array whose items AddRange copies into the list, so
            // reassigning temp afterwards does not change what was already added.
            System.Windows.Controls.CheckBox[] temp = { CB_1, CB_2, CB_3, CB_4, CB_5, CB_6, CB_7, CB_8, CB_9, CB_10 };
            CBs.AddRange(temp);
            temp = new[] { CB_11, CB_12, CB_13, CB_14, CB_15, CB_16, CB_17, CB_18, CB_19, CB_20 };
            CBs.AddRange(temp);
            temp = new[] { CB_21, CB_22, CB_23, CB_24, CB_25, CB_26, CB_27, CB_28, CB_29, CB_30 };
            CBs.AddRange(temp);
            temp = new[] { CB_31, CB_32, CB_33, CB_34, CB_35, CB_36, CB_37, CB_38, CB_39, CB_40 };
            CBs.AddRange(temp);
            temp = new[] { CB_41, CB_42, CB_43, CB_44, CB_45, CB_46, CB_47, CB_48, CB_49, CB_50 };
            CBs.AddRange(temp);
            temp = new[] { CB_51, CB_52, CB_53, CB_54, CB_55, CB_56, CB_57, CB_58, CB_59, CB_60 };
            CBs.AddRange(temp);
            temp = new[] { CB_61, CB_62, CB_63, CB_64, CB_65, CB_66, CB_67, CB_68, CB_69, CB_70 };
            CBs.AddRange(temp);
            temp = new[] { CB_71, CB_72, CB_73, CB_74, CB_75, CB_76, CB_77, CB_78, CB_79, CB_80 };
            CBs.AddRange(temp);
            temp = new[] { CB_81, CB_82, CB_83, CB_84, CB_85, CB_86, CB_87, CB_88, CB_89, CB_90 };
            CBs.AddRange(temp);
            temp = new[] { CB_91, CB_92, CB_93, CB_94, CB_95, CB_96, CB_97, CB_98, CB_99, CB_100 };
            CBs.AddRange(temp);
            temp = new[] { CB_101, CB_102, CB_103, CB_104, CB_105, CB_106, CB_107, CB_108, CB_109, CB_110 };
            CBs.AddRange(temp);
            temp = new[] { CB_111, CB_112, CB_113, CB_114, CB_115, CB_116, CB_117, CB_118, CB_119, CB_120 };
            CBs.AddRange(temp);
            temp = new[] { CB_121, CB_122, CB_123, CB_124, CB_125, CB_126, CB_127, CB_128, CB_129, CB_130 };
            CBs.AddRange(temp);
            temp = new[] { CB_131, CB_132, CB_133, CB_134, CB_135, CB_136, CB_137, CB_138, CB_139, CB_140 };
            CBs.AddRange(temp);
            temp = new[] { CB_141, CB_142, CB_143, CB_144, CB_145, CB_146, CB_147, CB_148, CB_149, CB_150 };
            CBs.AddRange(temp);
            temp = new[] { CB_151, CB_152, CB_153, CB_154, CB_155, CB_156, CB_157, CB_158, CB_159, CB_160 };
            CBs.AddRange(temp);
            temp = new[] { CB_161, CB_162, CB_163, CB_164, CB_165, CB_166, CB_167, CB_168, CB_169, CB_170 };
            CBs.AddRange(temp);
            temp = new[] { CB_171, CB_172, CB_173, CB_174, CB_175, CB_176, CB_177, CB_178, CB_179, CB_180 };
            CBs.AddRange(temp);
            temp = new[] { CB_181, CB_182, CB_183, CB_184, CB_185, CB_186, CB_187, CB_188, CB_189, CB_190 };
            CBs.AddRange(temp);
            temp = new[] { CB_191, CB_192, CB_193, CB_194, CB_195, CB_196, CB_197, CB_198, CB_199, CB_200 };
            CBs.AddRange(temp);
            temp = new[] { CB_201, CB_202, CB_203, CB_204, CB_205, CB_206, CB_207, CB_208, CB_209, CB_210 };
            CBs.AddRange(temp);
            temp = new[] { CB_211, CB_212, CB_213, CB_214, CB_215, CB_216, CB_217, CB_218, CB_219, CB_220 };
            CBs.AddRange(temp);
            temp = new[] { CB_221, CB_222, CB_223, CB_224, CB_225, CB_226, CB_227, CB_228, CB_229, CB_230 };
            CBs.AddRange(temp);
            temp = new[] { CB_231, CB_232, CB_233, CB_234, CB_235, CB_236, CB_237, CB_238, CB_239, CB_240 };
            CBs.AddRange(temp);
            temp = new[] { CB_241, CB_242, CB_243, CB_244, CB_245, CB_246, CB_247, CB_248, CB_249, CB_250 };
            CBs.AddRange(temp);
            temp = new[] { CB_251, CB_252, CB_253, CB_254, CB_255, CB_256, CB_257, CB_258, CB_259, CB_260 };
            CBs.AddRange(temp);
            temp = new[] { CB_261, CB_262, CB_263, CB_264, CB_265, CB_266, CB_267, CB_268, CB_269, CB_270 };
            CBs.AddRange(temp);
            temp = new[] { CB_271, CB_272, CB_273, CB_274, CB_275, CB_276, CB_277, CB_278, CB_279, CB_280 };
            CBs.AddRange(temp);
            temp = new[] { CB_281, CB_282, CB_283, CB_284, CB_285, CB_286, CB_287, CB_288, CB_289, CB_290 };
            CBs.AddRange(temp);
            temp = new[] { CB_291, CB_292, CB_293, CB_294, CB_295, CB_296, CB_297, CB_298, CB_299, CB_300 };
            CBs.AddRange(temp);
            temp = new[] { CB_301, CB_302, CB_303, CB_304, CB_305, CB_306, CB_307, CB_308, CB_309, CB_310 };
            CBs.AddRange(temp);
            temp = new[] { CB_311, CB_312, CB_313, CB_314, CB_315, CB_316, CB_317, CB_318, CB_319, CB_320 };
            CBs.AddRange(temp);
            temp = new[] { CB_321, CB_322, CB_323, CB_324, CB_325, CB_326, CB_327, CB_328, CB_329, CB_330 };
            CBs.AddRange(temp);
            temp = new[] { CB_331, CB_332, CB_333, CB_334, CB_335, CB_336, CB_337, CB_338, CB_339, CB_340 };
            CBs.AddRange(temp);
            temp = new[] { CB_341, CB_342, CB_343, CB_344, CB_345, CB_346, CB_347, CB_348, CB_349, CB_350 };
            CBs.AddRange(temp);
            temp = new[] { CB_351, CB_352, CB_353, CB_354, CB_355, CB_356, CB_357, CB_358, CB_359, CB_360 };
            CBs.AddRange(temp);
            temp = new[] { CB_361, CB_362, CB_363, CB_364, CB_365, CB_366, CB_367, CB_368, CB_369, CB_370 };
            CBs.AddRange(temp);
            temp = new[] { CB_371, CB_372, CB_373, CB_374, CB_375, CB_376, CB_377, CB_378, CB_379, CB_380 };
            CBs.AddRange(temp);
            temp = new[] { CB_381, CB_382, CB_383, CB_384, CB_385, CB_386, CB_387, CB_388, CB_389, CB_390 };
            CBs.AddRange(temp);
            temp = new[] { CB_391, CB_392, CB_393, CB_394, CB_395, CB_396, CB_397, CB_398, CB_399, CB_400 };
            CBs.AddRange(temp);
            temp = new[] { CB_401, CB_402, CB_403, CB_404, CB_405, CB_406, CB_407, CB_408, CB_409, CB_410 };
            CBs.AddRange(temp);
            temp = new[] { CB_411, CB_412, CB_413, CB_414, CB_415, CB_416, CB_417, CB_418, CB_419, CB_420 };
            CBs.AddRange(temp);
            temp = new[] { CB_421, CB_422, CB_423, CB_424, CB_425, CB_426, CB_427, CB_428, CB_429, CB_430 };
            CBs.AddRange(temp);
            temp = new[] { CB_431, CB_432, CB_433, CB_434, CB_435, CB_436, CB_437, CB_438, CB_439, CB_440 };
            CBs.AddRange(temp);
            temp = new[] { CB_441, CB_442, CB_443, CB_444, CB_445, CB_446, CB_447, CB_448, CB_449, CB_450 };
            CBs.AddRange(temp);
            temp = new[] { CB_451, CB_452, CB_453, CB_454, CB_455, CB_456, CB_457, CB_458, CB_459, CB_460 };
            CBs.AddRange(temp);
            temp = new[] { CB_461, CB_462, CB_463, CB_464, CB_465, CB_466, CB_467, CB_468, CB_469, CB_470 };
            CBs.AddRange(temp);
            temp = new[] { CB_471, CB_472, CB_473, CB_474, CB_475, CB_476, CB_477, CB_478, CB_479, CB_480 };
            CBs.AddRange(temp);
            temp = new[] { CB_481, CB_482, CB_483, CB_484, CB_485, CB_486, CB_487, CB_488, CB_489, CB_490 };
            CBs.AddRange(temp);
            temp = new[] { CB_491, CB_492, CB_493, CB_494, CB_495, CB_496, CB_497, CB_498, CB_499, CB_500 };
            CBs.AddRange(temp);
            temp = new[] { CB_501, CB_502, CB_503, CB_504, CB_505, CB_506, CB_507, CB_508, CB_509, CB_510 };
            CBs.AddRange(temp);
            temp = new[] { CB_511, CB_512, CB_513, CB_514, CB_515, CB_516, CB_517, CB_518, CB_519, CB_520 };
            CBs.AddRange(temp);
            temp = new[] { CB_521, CB_522, CB_523, CB_524, CB_525, CB_526, CB_527, CB_528, CB_529, CB_530 };
            CBs.AddRange(temp);
            temp = new[] { CB_531, CB_532, CB_533, CB_534, CB_535, CB_536, CB_537, CB_538, CB_539, CB_540 };
            CBs.AddRange(temp);
            temp = new[] { CB_541, CB_542, CB_543, CB_544, CB_545, CB_546, CB_547, CB_548, CB_549, CB_550 };
            CBs.AddRange(temp);
            temp = new[] { CB_551, CB_552, CB_553, CB_554, CB_555, CB_556, CB_557, CB_558, CB_559, CB_560 };
            CBs.AddRange(temp);
            temp = new[] { CB_561, CB_562, CB_563, CB_564, CB_565, CB_566, CB_567, CB_568, CB_569, CB_570 };
            CBs.AddRange(temp);
            temp = new[] { CB_571, CB_572, CB_573, CB_574, CB_575, CB_576, CB_577, CB_578, CB_579, CB_580 };
            CBs.AddRange(temp);
            temp = new[] { CB_581, CB_582, CB_583, CB_584, CB_585, CB_586, CB_587, CB_588, CB_589, CB_590 };
            CBs.AddRange(temp);
            temp = new[] { CB_591, CB_592, CB_593, CB_594, CB_595, CB_596, CB_597, CB_598, CB_599, CB_600 };
            CBs.AddRange(temp);
            temp = new[] { CB_601, CB_602, CB_603, CB_604, CB_605, CB_606, CB_607, CB_608, CB_609, CB_610 };
            CBs.AddRange(temp);
            temp = new[] { CB_611, CB_612, CB_613, CB_614, CB_615, CB_616, CB_617, CB_618, CB_619, CB_620 };
            CBs.AddRange(temp);
            temp = new[] { CB_621, CB_622, CB_623, CB_624, CB_625, CB_626, CB_627, CB_628, CB_629, CB_630 };
            CBs.AddRange(temp);
            temp = new[] { CB_631, CB_632, CB_633, CB_634, CB_635, CB_636, CB_637, CB_638, CB_639, CB_640 };
            CBs.AddRange(temp);
            temp = new[] { CB_641, CB_642, CB_643, CB_644, CB_645, CB_646, CB_647, CB_648, CB_649, CB_650 };
            CBs.AddRange(temp);
            temp = new[] { CB_651, CB_652, CB_653, CB_654, CB_655, CB_656, CB_657, CB_658, CB_659, CB_660 };
            CBs.AddRange(temp);
            temp = new[] { CB_661, CB_662, CB_663, CB_664, CB_665, CB_666, CB_667, CB_668, CB_669, CB_670 };
            CBs.AddRange(temp);
            temp = new[] { CB_671, CB_672, CB_673, CB_674, CB_675, CB_676, CB_677, CB_678, CB_679, CB_680 };
            CBs.AddRange(temp);
            temp = new[] { CB_681, CB_682, CB_683, CB_684, CB_685, CB_686, CB_687, CB_688, CB_689, CB_690 };
            CBs.AddRange(temp);
            temp = new[] { CB_691, CB_692, CB_693, CB_694, CB_695, CB_696, CB_697, CB_698, CB_699, CB_700 };
            CBs.AddRange(temp);
            temp = new[] { CB_701, CB_702, CB_703, CB_704, CB_705, CB_706, CB_707, CB_708, CB_709, CB_710 };
            CBs.AddRange(temp);
            temp = new[] { CB_711, CB_712, CB_713, CB_714, CB_715, CB_716, CB_717, CB_718, CB_719, CB_720 };
            CBs.AddRange(temp);
            temp = new[] { CB_721, CB_722, CB_723, CB_724, CB_725, CB_726, CB_727, CB_728, CB_729, CB_730 };
            CBs.AddRange(temp);
            temp = new[] { CB_731, CB_732, CB_733, CB_734, CB_735, CB_736, CB_737, CB_738, CB_739, CB_740 };
            CBs.AddRange(temp);
            temp = new[] { CB_741, CB_742, CB_743, CB_744, CB_745, CB_746, CB_747, CB_748, CB_749, CB_750 };
            CBs.AddRange(temp);
            temp = new[] { CB_751, CB_752, CB_753, CB_754, CB_755, CB_756, CB_757, CB_758, CB_759, CB_760 };
            CBs.AddRange(temp);
            temp = new[] { CB_761, CB_762, CB_763, CB_764, CB_765, CB_766, CB_767, CB_768, CB_769, CB_770 };
            CBs.AddRange(temp);
            temp = new[] { CB_771, CB_772, CB_773, CB_774, CB_775, CB_776, CB_777, CB_778, CB_779, CB_780 };
            CBs.AddRange(temp);
            temp = new[] { CB_781, CB_782, CB_783, CB_784, CB_785, CB_786, CB_787, CB_788, CB_789, CB_790 };
            CBs.AddRange(temp);
            temp = new[] { CB_791, CB_792, CB_793, CB_794, CB_795, CB_796, CB_797, CB_798, CB_799, CB_800 };
            CBs.AddRange(temp);
            temp = new[] { CB_801, CB_802, CB_803, CB_804, CB_805, CB_806, CB_807, CB_808, CB_809, CB_810 };
            CBs.AddRange(temp);
            temp = new[] { CB_811, CB_812, CB_813, CB_814, CB_815, CB_816, CB_817, CB_818, CB_819, CB_820 };
            CBs.AddRange(temp);
            temp = new[] { CB_821, CB_822, CB_823, CB_824, CB_825, CB_826, CB_827, CB_828, CB_829, CB_830 };
            CBs.AddRange(temp);
            temp = new[] { CB_831, CB_832, CB_833, CB_834, CB_835, CB_836, CB_837, CB_838, CB_839, CB_840 };
            CBs.AddRange(temp);
            // A new list is built on every call, so a caller can modify it without affecting later
            // calls.
            return CBs;
        }

        /// <summary>
        /// Opens MainWindow and closes this launch window, but only when called from a thread other
        /// than the window's dispatcher thread.
        /// </summary>
        public void Start_Start()
        {
            // Any exception thrown while creating, showing or closing is swallowed, and whichever
            // steps already ran stay in effect.
            try
            {
                // CheckAccess is false on any thread other than the one that owns this window, and
                // that is the only case in which this method does anything.
                if (!Dispatcher.CheckAccess())
                {
                    // Three separate synchronous Invoke calls keep the steps in order: mn is
                    // assigned before Show uses it, and this window closes only after MainWindow
                    // is shown.
                    Dispatcher.Invoke(new Action(() => mn = new MainWindow()));
                    Dispatcher.Invoke(new Action(() => mn.Show()));
                    Dispatcher.Invoke(new Action(() => this.Close()));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same hand-over as Start_Start, but directly, because a click handler runs
        /// on the UI thread; each click creates a new MainWindow that replaces the one in mn.
        /// </summary>
        private void ESC_Click(object sender, RoutedEventArgs e)
        {
            mn = new MainWindow();
            mn.Show();
            // Closing comes last so the application still has an open window, MainWindow, when
            // this one goes away.
            Close();
        }
    }
}
