/*
 * Keeps one Telegram bot client for the main window, built from a static token string when the
 * window class is first initialized and shared by every window instance.
 */
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Telegram.Bot;
using Telegram.Bot.Exceptions;
using Telegram.Bot.Polling;
using Telegram.Bot.Requests;
using Telegram.Bot.Requests.Abstractions;
using Telegram.Bot.Types;
using Telegram.Bot.Types.Enums;
using Telegram.Bot.Types.ReplyMarkups;
using Button = System.Windows.Controls.Button;
using Control = System.Windows.Controls.Control;
using ListBox = System.Windows.Controls.ListBox;
using ListView = System.Windows.Controls.ListView;
using TextBox = System.Windows.Controls.TextBox;
using System.Data.SqlTypes;
using DataTable = System.Data.DataTable;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Declared before the client field on purpose: static fields initialize in textual order,
        /// so moving it below would pass null to the client constructor.
        /// </summary>
        private static string token = "YOUR_TELEGRAM_BOT_TOKEN";

        /// <summary>
        /// The token is read only here, so reassigning it later leaves this client unchanged.
        /// </summary>
        private static ITelegramBotClient bot = new TelegramBotClient(token);

    }
}
