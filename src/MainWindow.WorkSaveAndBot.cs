/*
 * Lets the main window pick a date range, save per-row work data to the database through the Get
 * helpers, and run a Telegram bot. Zapoln_LB_Dates fills LB_Dates with the dates between two
 * pickers. ZapisatDannieRabota is called from several context menus; it writes either those dates
 * or one of six item lists under the row selected in LV_OGR_Select, then turns the matching
 * control (Date, Mat, Shem, Norm, Sogl, Expert or Ispit) light green. StartBot starts polling with
 * HandleUpdateAsync and HandleErrorAsync as callbacks. A /menu message gets the inline keyboard
 * from SendInline, and a button press comes back as a callback query whose data picks the reply.
 */
using GALLERIO.Classes;
using static GALLERIO.Functions.GET;
using RedBdAccess;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telegram.Bot;
using Telegram.Bot.Exceptions;
using Telegram.Bot.Polling;
using Telegram.Bot.Types;
using Telegram.Bot.Types.Enums;
using Telegram.Bot.Types.ReplyMarkups;

namespace GALLERIO
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills LB_Dates with the calendar between the range's first and last dates. A non-empty
        /// collection sets both pickers; an empty one is filled from the pickers, so the caller's
        /// collection gains two entries.
        /// </summary>
        public void Zapoln_LB_Dates(ObservableCollection<DateTime> startStopDates)
        {
            ListBox LB = LB_Dates;
            // The old source is dropped first, so when a picker is still empty the method returns
            // with the list blank instead of showing a previous range.
            LB.ItemsSource = null;

            if (startStopDates.Count != 0)
            {
                // Only the first and last entries set the pickers: a collection of three dates
                // sets DP_Start from the first and DP_Stop from the third.
                DP_Start.SelectedDate = startStopDates.First();
                DP_Start.Text = startStopDates.First().ToString();
                DP_Stop.SelectedDate = startStopDates.Last();
                DP_Stop.Text = startStopDates.Last().ToString();
            }
            // Both pickers must hold a date to build a range. With an empty collection and an
            // unset picker the method stops here, and the caller's collection stays empty.
            if (DP_Start.SelectedDate == null || DP_Stop.SelectedDate == null)
            {
                return;
            }
            else
            {
                // Only the empty case writes back. A caller passing a filled collection keeps it
                // unchanged, and one passing an empty collection ends up with exactly the start
                // and stop dates.
                if (startStopDates.Count == 0)
                {
                    startStopDates.Add((DateTime)DP_Start.SelectedDate);
                    startStopDates.Add((DateTime)DP_Stop.SelectedDate);
                }

                // This becomes the ItemsSource that ZapisatDannieRabota later casts to
                // ObservableCollection<DateWithChoiceVM>, so saving dates relies on that type.
                LB.ItemsSource = Functions.GET.Calendar.Get_Full_Calendar(startStopDates);
            }
        }
        /// <summary>
        /// Keeps the stop picker from showing dates before the chosen start.
        /// </summary>
        private void DP_Start_DateChange(object sender, SelectionChangedEventArgs e)
        {
            // A cleared start gives null, which removes the limit on the stop picker again.
            DP_Stop.DisplayDateStart = DP_Start.SelectedDate;
        }

        private void DP_Stop_DateChange(object sender, SelectionChangedEventArgs e)
        {
            // Mirrors the start handler: the start picker's calendar ends at the chosen stop date,
            // and null lifts the limit.
            DP_Start.DisplayDateEnd = DP_Stop.SelectedDate;
        }
        private void Click_LB_Dates(object sender, RoutedEventArgs e)
        {
            // Marks the date section as changed; the date branch of ZapisatDannieRabota sets it
            // back to LightGreen once the dates are saved.
            Date.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Saves one section of the selected row's work data; the context menu that raised the
        /// click decides which section.
        /// </summary>
        private void ZapisatDannieRabota(object sender, RoutedEventArgs e)
        {
            // Runs only when a row of LV_OGR_Select is selected; its IDzogr is the key every
            // branch below inserts under, and the date branch deletes by.
            if (!(LV_OGR_Select.SelectedItem is OGR_SELECT Ogr_Selected)) return;

            MenuItem menuItem = (MenuItem)sender;
            // The sender must be a MenuItem placed directly in a ContextMenu. Either cast throws
            // otherwise, before anything is written.
            ContextMenu contextMenu = (ContextMenu)menuItem.Parent;
            // One handler serves several context menus, so the menu's Name picks the table to
            // save. Every branch inserts or updates each row in the list; rows removed from a list
            // are deleted by their own "Удалить".
            if (contextMenu.Name == "CMenuSaveRabotaDate")
            {
                // The cast expects LB_Dates to hold the collection set by Zapoln_LB_Dates; a null
                // source means no range was built yet, and nothing is deleted.
                ObservableCollection<DateWithChoiceVM> dateInProject = (ObservableCollection<DateWithChoiceVM>)LB_Dates.ItemsSource;
                if (dateInProject == null) return;

                // The range ends are forced on, so both are always stored even if the user
                // unticked them in the list.
                dateInProject.First().IsSelected = true;
                dateInProject.Last().IsSelected = true;
                string TableName = "IspDate";
                // Dates are replaced, not merged: every stored date for this row is deleted, then
                // only ticked ones are inserted. A ten-day range with three middle days ticked
                // leaves five rows, the two ends plus those three.
                string query = $"DELETE * FROM {TableName} WHERE ID_OGR_SELECT = {Ogr_Selected.IDzogr.ToString()}";
                Get.Vipolnit(My.Perem.con, query);
                foreach (DateWithChoiceVM date in dateInProject)
                {
                    if (date.IsSelected == true)
                    {
                        // Each date's Value is interpolated and written as quoted text, paired
                        // with the selected row's IDzogr.
                        query = $"INSERT INTO {TableName} (ISPDATE, ID_OGR_SELECT) VALUES ('{date.Value}', {Ogr_Selected.IDzogr.ToString()})";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Green marks the section as saved, undoing the red set by Click_LB_Dates.
                Date.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaMat")
            {
                string TableName = "IspMat";
                string query;
                // The ListView's Items are copied into a list first, and the save loop runs over
                // that copy.
                List<IspMat> list_LV_OGR_Select_Isp_Mat = new List<IspMat>();
                foreach (IspMat row in LV_OGR_Select_IspMat.Items)
                {
                    list_LV_OGR_Select_Isp_Mat.Add(row);
                }
                foreach (IspMat row in list_LV_OGR_Select_Isp_Mat)
                {
                    // An ID of 0 marks a row never saved. The insert returns the new identity as a
                    // string, which is parsed and stored on the row. For example, a new row that
                    // gets ID 57 is updated with WHERE ID = 57 on the next save instead of being
                    // inserted again.
                    if (row.IDispmat == 0)
                    {
                        // Any comma in V's text is replaced by a dot, so a value shown as 2,5
                        // under a comma-decimal culture is written as '2.5'.
                        query = $"INSERT INTO {TableName} (ID_AVK, ID_OGR_SELECT, V) VALUES ({row.ID_AVKispmat.ToString()}, {row.ID_OGR_SELECTispmat.ToString()}, '{row.Vispmat.ToString().Replace(",", ".")}')";
                        row.IDispmat = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        // An update rewrites ID_AVK and V only; the ID_OGR_SELECT set at insert
                        // time is left as it was.
                        query = $"UPDATE {TableName} SET ID_AVK = {row.ID_AVKispmat.ToString()}, V = '{row.Vispmat.ToString().Replace(",", ".")}' WHERE ID = {row.IDispmat.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Mat control green after every row in the list has been inserted or
                // updated.
                Mat.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaShem")
            {
                string TableName = "IspShem";
                string query;
                List<IspShema> list_LV_OGR_Select_Isp_Shema = new List<IspShema>();
                foreach (IspShema row in LV_OGR_Select_IspShem.Items)
                {
                    list_LV_OGR_Select_Isp_Shema.Add(row);
                }
                foreach (IspShema row in list_LV_OGR_Select_Isp_Shema)
                {
                    // Same insert-or-update rule as the Mat branch, keyed on IDispshema being 0.
                    if (row.IDispshema == 0)
                    {
                        // IspShem keeps ID_Shemaispshema in its ID_Norm column; the Sogl, Expert
                        // and Ispit tables below also use an ID_Norm column for their own
                        // reference.
                        query = $"INSERT INTO {TableName} (ID_Norm, ID_OGR_SELECT) VALUES ({row.ID_Shemaispshema.ToString()}, {row.ID_OGR_SELECTispshema.ToString()})";
                        row.IDispshema = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        query = $"UPDATE {TableName} SET ID_Norm = {row.ID_Shemaispshema.ToString()} WHERE ID = {row.IDispshema.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Shem control green once the whole list has been written.
                Shem.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaNorm")
            {
                string TableName = "IspNorm";
                string query;
                List<IspNorm> list_LV_OGR_Select_Isp_Norm = new List<IspNorm>();
                foreach (IspNorm row in LV_OGR_Select_IspNorm.Items)
                {
                    list_LV_OGR_Select_Isp_Norm.Add(row);
                }
                foreach (IspNorm row in list_LV_OGR_Select_Isp_Norm)
                {
                    // A zero IDispnorm means the row is new: it is inserted and gets its identity
                    // back, and any other ID is updated in place.
                    if (row.IDispnorm == 0)
                    {
                        query = $"INSERT INTO {TableName} (ID_Norm, ID_OGR_SELECT) VALUES ({row.ID_Normispnorm.ToString()}, {row.ID_OGR_SELECTispnorm.ToString()})";
                        row.IDispnorm = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        query = $"UPDATE {TableName} SET ID_Norm = {row.ID_Normispnorm.ToString()} WHERE ID = {row.IDispnorm.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Norm control green once the list has been written.
                Norm.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaSogl")
            {
                string TableName = "IspSogl";
                string query;
                List<IspSogl> list_LV_OGR_Select_Isp_Sogl = new List<IspSogl>();
                foreach (IspSogl row in LV_OGR_Select_IspSogl.Items)
                {
                    list_LV_OGR_Select_Isp_Sogl.Add(row);
                }
                foreach (IspSogl row in list_LV_OGR_Select_Isp_Sogl)
                {
                    // New rows (IDispsogl of 0) are inserted and take their identity; saved ones
                    // update only their ID_Norm.
                    if (row.IDispsogl == 0)
                    {
                        query = $"INSERT INTO {TableName} (ID_Norm, ID_OGR_SELECT) VALUES ({row.ID_Soglispsogl.ToString()}, {row.ID_OGR_SELECTispsogl.ToString()})";
                        row.IDispsogl = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        query = $"UPDATE {TableName} SET ID_Norm = {row.ID_Soglispsogl.ToString()} WHERE ID = {row.IDispsogl.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Sogl control green once the list has been written.
                Sogl.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaExpert")
            {
                string TableName = "IspExpert";
                string query;
                List<IspExpert> list_LV_OGR_Select_Isp_Expert = new List<IspExpert>();
                foreach (IspExpert row in LV_OGR_Select_IspExpert.Items)
                {
                    list_LV_OGR_Select_Isp_Expert.Add(row);
                }
                foreach (IspExpert row in list_LV_OGR_Select_Isp_Expert)
                {
                    // New rows (IDispexpert of 0) are inserted and take their identity; saved ones
                    // update only their ID_Norm.
                    if (row.IDispexpert == 0)
                    {
                        query = $"INSERT INTO {TableName} (ID_Norm, ID_OGR_SELECT) VALUES ({row.ID_Expertispexpert.ToString()}, {row.ID_OGR_SELECTispexpert.ToString()})";
                        row.IDispexpert = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        query = $"UPDATE {TableName} SET ID_Norm = {row.ID_Expertispexpert.ToString()} WHERE ID = {row.IDispexpert.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Expert control green once the list has been written.
                Expert.Background = Brushes.LightGreen;
            }
            if (contextMenu.Name == "CMenuSaveRabotaIspit")
            {
                string TableName = "IspIspit";
                string query;
                List<IspIspit> list_LV_OGR_Select_Isp_Ispit = new List<IspIspit>();
                foreach (IspIspit row in LV_OGR_Select_IspIspit.Items)
                {
                    list_LV_OGR_Select_Isp_Ispit.Add(row);
                }
                foreach (IspIspit row in list_LV_OGR_Select_Isp_Ispit)
                {
                    // New rows (IDispispit of 0) are inserted and take their identity; saved ones
                    // update only their ID_Norm.
                    if (row.IDispispit == 0)
                    {
                        query = $"INSERT INTO {TableName} (ID_Norm, ID_OGR_SELECT) VALUES ({row.ID_Ispitispispit.ToString()}, {row.ID_OGR_SELECTispispit.ToString()})";
                        row.IDispispit = int.Parse(Get.Insert_Get_Identity(My.Perem.con, query));
                    }
                    else
                    {
                        query = $"UPDATE {TableName} SET ID_Norm = {row.ID_Ispitispispit.ToString()} WHERE ID = {row.IDispispit.ToString()}";
                        Get.Vipolnit(My.Perem.con, query);
                    }
                }
                // Turns the Ispit control green; each branch colours only its own control.
                Ispit.Background = Brushes.LightGreen;
            }

        }

        //.................................................. Telegram .............................................//
        //------------------------------------------------ Вывод в List_view -------------------------------------------//
        public void AddMessageToListView(string message)
        {
            // Adds one plain-text row. It touches the ListView, so a caller off the UI thread must
            // go through the dispatcher, as HandleUpdateAsync does.
            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Content = message;
            LV_BotMessages.Items.Add(listViewItem);
        }
        //------------------------------------------------ Обработчики событий в боте -------------------------------------------//
        // Клик на кнопке Menu //
        public async Task HandleUpdateAsync(ITelegramBotClient botClient, Update update, CancellationToken cancellationToken)
        {
            // Any exception from the branches below, including a failed send or edit, goes to
            // HandleErrorAsync and does not leave this callback.
            try
            {
                // Message updates are listed in the window; other update types skip this block.
                if (update.Type == UpdateType.Message) // если получили сообщение
                {
                    var message = update.Message;
                    // отображение сообщения в ListView
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // Invoke blocks this callback until the UI thread has added both rows, so
                        // they appear in order: sender's first name and text, then the raw update.
                        AddMessageToListView($"{message.From.FirstName}: {message.Text}");
                        // The whole update is serialized to JSON with a newline before each '{',
                        // so every nested object starts on its own line in the row's text.
                        AddMessageToListView(Newtonsoft.Json.JsonConvert.SerializeObject(update).Replace("{", "\n{"));
                    });
                    // The match ignores case, so /Menu and /MENU also bring up the menu. A message
                    // with no text is only listed.
                    if (message.Text?.ToLower() == "/menu")// если пришло сообщение /menu
                    {
                        await SendInline(botClient, message.Chat.Id, cancellationToken); // вывод кнопок Inline клавиатуры
                        return;
                    }
                }
                // A callback query comes from pressing an inline button, and its Data is the code
                // given to WithCallbackData in SendInline.
                if (update.Type == UpdateType.CallbackQuery) // если нажали на кнопку
                {
                    string codeOfButton = update.CallbackQuery.Data; // получаем её код
                    // Button 1 (data "post") answers with a new message in the chat where the
                    // button was pressed.
                    if (codeOfButton == "post")
                    {
                        // действия для нажатия 1 кнопки
                        string telegramMessage = $"Вы нажали Кнопку 1";
                        await botClient.SendMessage(
                            chatId: update.CallbackQuery.Message.Chat.Id,
                            text: telegramMessage,
                            parseMode: ParseMode.Html); // отправляем ответ пользователю
                    }
                    if (codeOfButton == "12")
                    {
                        // действия для нажатия 2 кнопки
                        string telegramMessage = $"Вы нажали Кнопку 2";
                        // Button 2 (data "12") does not send a new message. It replaces the text
                        // and keyboard of the message it was pressed on, with one row holding
                        // codes post3 and post4.
                        var inlineKeyBoard = new InlineKeyboardMarkup(new[]
                        {  new[] // первый ряд кнопок
                                {
                                    InlineKeyboardButton.WithCallbackData("Кнопка 3","post3"), // InlineKeyboardButton.WithUrl - переход по ссылке
                                    InlineKeyboardButton.WithCallbackData("Кнопка 4","post4"),
                                },
                            }); // [][] - если несколько строк и/или столбцов кнопок
                        // The edit goes through the window's bot field, not the botClient
                        // parameter, and finds the message by its chat ID and message ID.
                        await bot.EditMessageText(
                            chatId: update.CallbackQuery.Message.Chat.Id,
                            messageId: update.CallbackQuery.Message.MessageId, // измененный id сообщения
                            text: telegramMessage,
                            parseMode: ParseMode.Html,
                            replyMarkup: inlineKeyBoard); // отправляем ответ пользователю
                    }

                }


            }
            catch (Exception ex)
            {
                // Errors inside update handling take the same path as polling errors passed to
                // HandleErrorAsync by StartReceiving.
                await HandleErrorAsync(botClient, ex, cancellationToken);
            }
        }
        public async Task HandleErrorAsync(ITelegramBotClient botClient, Exception exception, CancellationToken cancellationToken)
        {
            // The exception is serialized to JSON and shown in a message box; it is not logged or
            // rethrown.
            MessageBox.Show(Newtonsoft.Json.JsonConvert.SerializeObject(exception));
        }
        public void StartBot()
        {
            // GetMe is waited on with .Result, so the call blocks until the bot's name comes
            // back.
            MessageBox.Show($"Запущен бот " + bot.GetMe().Result.FirstName);
            // The token is handed to StartReceiving; cancelling its source is what stops the
            // polling.
            var cts = new CancellationTokenSource();
            var cancellationToken = cts.Token;
            var receiverOptions = new ReceiverOptions { }; // получаем все виды обновлений

            // StartReceiving returns at once and polls in the background. It calls
            // HandleUpdateAsync for each update and HandleErrorAsync when polling fails.
            bot.StartReceiving(
                HandleUpdateAsync,
                HandleErrorAsync,
                receiverOptions,
                cancellationToken
            );

        }
        private void Bot_Start(object sender, RoutedEventArgs e)
        {
            // The button click is the only caller in this file that starts the bot.
            StartBot();
        }

        /// <summary>
        /// HandleUpdateAsync awaits the send, so an error from it reaches that handler's catch.
        /// </summary>
        public static async Task SendInline(ITelegramBotClient botClient, long chatId, CancellationToken cancellationToken)
        {
            //Инлайн клавиатура
            var inlineKeyboard = new InlineKeyboardMarkup(new[]
            {
                    // первый ряд кнопок
                    new[]{
                        InlineKeyboardButton.WithCallbackData("Кнопка 1","post"),
                        InlineKeyboardButton.WithCallbackData("Кнопка 2","12"),
                    },
                    // второй ряд кнопок
                    new[]{
                        InlineKeyboardButton.WithUrl("Ссылка","https://google.com"), // url-ссылка
                        InlineKeyboardButton.WithCallbackData("CallbackData кнопка")
                    },
            });
            // Sends the keyboard under a fixed title. The link button opens its URL in the client
            // and sends no callback. The last button uses the one-argument WithCallbackData, so
            // its text doubles as its callback data.
            var sentMessage = await botClient.SendMessage(
                chatId: chatId,
                text: "GALLERIO общий чат",
                replyMarkup: inlineKeyboard, // клавиатура
                cancellationToken: cancellationToken);
        }
    }
}
