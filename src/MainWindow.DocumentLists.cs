/*
 * Fills the main window's document tables. Each method clears one ListView and gives it a fresh
 * GridView whose columns bind by property name to the row objects. It then sets ItemsSource to
 * rows fetched from a GET helper for the given id, or, in one case, to a collection the caller
 * passes in. The methods share no state beyond the window's named ListView controls, and any of
 * them can be called again because each builds a new view instead of adding to the old one. All
 * but the selected-work-items method catch every exception and report only its message in a box,
 * so those callers never see the failure.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALLERIO.Functions;
using static GALLERIO.Functions.GET;

namespace GALLERIO
{
	public partial class MainWindow : Window
	{
		//Заполнить таблицу "Таблица Шаблонов АВК"
		public void Zapoln_LV_AVK_Shablon(int rrd)
		{
			// The try covers the clearing, the column build and the query, so a failure in any of
			// them ends in the message box below and nothing is thrown to the caller.
			try
			{
				ListView lv1 = LV_AVK_Shablon;
				// Clearing comes before the new view and source are assigned, so the list never
				// shows old rows under the new columns.
				ClearLV.Clear_LV(lv1);
				// A new GridView is made on every call and replaces the old one, so repeated calls
				// never stack duplicate columns; columns added after assigning View still appear
				// because the view's column collection is live.
				GridView gv = new GridView();
				lv1.View = gv;
				// Header is only the visible caption, and the binding path is the property read
				// from each row object, such as "Types" under "Type". A path that does not match a
				// property leaves the cell blank through a binding error rather than throwing, so
				// renaming a row property means changing the Binding string here.
				gv.Columns.Add(new GridViewColumn() { Header = "IDs", DisplayMemberBinding = new Binding("IDs") });
				gv.Columns.Add(new GridViewColumn() { Header = "Type", DisplayMemberBinding = new Binding("Types") });
				gv.Columns.Add(new GridViewColumn() { Header = "ID_Parents", DisplayMemberBinding = new Binding("ID_Parentss") });
				gv.Columns.Add(new GridViewColumn() { Header = "Giper", DisplayMemberBinding = new Binding("Gipers") });
				gv.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new Binding("Comments") });
				gv.Columns.Add(new GridViewColumn() { Header = "Act", DisplayMemberBinding = new Binding("Acts") });
				gv.Columns.Add(new GridViewColumn() { Header = "Activity", DisplayMemberBinding = new Binding("Activitys") });
				// ItemsSource is set last; if the fetch for this rrd id throws, the list stays
				// cleared with its new columns and no rows.
				lv1.ItemsSource = Get_Shablon.Get_all_AVK_Shablon(rrd);
			}
			catch (Exception ss)
			{
				// Only the exception message is shown; the stack trace is dropped and the method
				// returns normally.
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу "Таблица Шаблонов ОГР"
		public void Zapoln_LV_OGR_Shablon(int rrd)
		{
			// Same column layout and binding paths as the AVK template table; only the target list
			// and the fetch call differ.
			try
			{
				ListView lv1 = LV_OGR_Shablon;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "IDs", DisplayMemberBinding = new Binding("IDs") });
				gv.Columns.Add(new GridViewColumn() { Header = "Type", DisplayMemberBinding = new Binding("Types") });
				gv.Columns.Add(new GridViewColumn() { Header = "ID_Parents", DisplayMemberBinding = new Binding("ID_Parentss") });
				gv.Columns.Add(new GridViewColumn() { Header = "Giper", DisplayMemberBinding = new Binding("Gipers") });
				gv.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new Binding("Comments") });
				gv.Columns.Add(new GridViewColumn() { Header = "Act", DisplayMemberBinding = new Binding("Acts") });
				gv.Columns.Add(new GridViewColumn() { Header = "Activity", DisplayMemberBinding = new Binding("Activitys") });
				// The same rrd id as the AVK table is passed, but it goes to the OGR template
				// query.
				lv1.ItemsSource = Get_Shablon.Get_all_OGR_Shablon(rrd);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу "Таблица нормативных документов"
		public void Zapoln_LV_Normativ_All()
		{
			// This table takes no id, so every call reloads the full normative document list.
			try
			{
				ListView lv1 = LV_Normativ_All;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				// Here header "ID" reads the row property IDn; each table uses its own suffixed
				// property names, so layouts cannot be copied between tables without changing the
				// paths.
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDn") });
				gv.Columns.Add(new GridViewColumn() { Header = "Shifr", DisplayMemberBinding = new Binding("Shifrn") });
				gv.Columns.Add(new GridViewColumn() { Header = "Opisanie", DisplayMemberBinding = new Binding("Opisanien") });
				lv1.ItemsSource = Get_Normativ.Get_all_Normativ();
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу (таблица по развёрнутому элементу)
		public void Zapoln_LV_RRD_List(int RRD)
		{
			// The RRD argument selects which expanded element's rows are loaded into this table.
			try
			{
				ListView lv1 = LV_RRD_List;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDl") });
				gv.Columns.Add(new GridViewColumn() { Header = "ID_RRD", DisplayMemberBinding = new Binding("RRDl") });
				gv.Columns.Add(new GridViewColumn() { Header = "Shifr", DisplayMemberBinding = new Binding("Shifrl") });
				gv.Columns.Add(new GridViewColumn() { Header = "Name", DisplayMemberBinding = new Binding("Namel") });
				gv.Columns.Add(new GridViewColumn() { Header = "GIP", DisplayMemberBinding = new Binding("GIPl") });
				gv.Columns.Add(new GridViewColumn() { Header = "Url", DisplayMemberBinding = new Binding("Urll") });
				gv.Columns.Add(new GridViewColumn() { Header = "Date", DisplayMemberBinding = new Binding("Datel") });
				// The path is "GyperL" with a capital L, unlike the lowercase l of the other
				// columns here, so it must match the row property exactly as written.
				gv.Columns.Add(new GridViewColumn() { Header = "Giper", DisplayMemberBinding = new Binding("GyperL") });
				gv.Columns.Add(new GridViewColumn() { Header = "Number", DisplayMemberBinding = new Binding("Numberl") });
				// Nine columns are bound; any extra properties on the returned rows are simply not
				// displayed.
				lv1.ItemsSource = Get_RRD_List.Get_all_RRD_List(RRD);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу "Паспорта"
		public void Zapoln_LV_Pasp()
		{
			// Passports and certificates (next method) use the same eleven-column layout with
			// different suffixes, each date and volume value followed by its Trig column.
			try
			{
				ListView lv1 = LV_Pasp_All;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDpasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "Name", DisplayMemberBinding = new Binding("Namepasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomerpasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Datepasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigDateOT", DisplayMemberBinding = new Binding("Trig_Datepasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateDO", DisplayMemberBinding = new Binding("DateDopasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigDateDO", DisplayMemberBinding = new Binding("Trig_DateDopasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "V", DisplayMemberBinding = new Binding("Vpasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigV", DisplayMemberBinding = new Binding("Trig_Vpasp") });
				gv.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new Binding("Commentpasp") });
				// "Used" has no "pasp" suffix, unlike the other paths, so the row type must expose
				// a property with exactly that name.
				gv.Columns.Add(new GridViewColumn() { Header = "Used", DisplayMemberBinding = new Binding("Used") });
				// This call and those in the following methods name the GET class explicitly,
				// while the template, normative and RRD fetches above use the static import.
				lv1.ItemsSource = GET.Get_Pasp.Get_All_Pasp();
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу "Сертификаты"
		public void Zapoln_LV_Sert()
		{
			// Same structure as the passport table, with properties ending in "sert" and the same
			// unsuffixed "Used" column.
			try
			{
				ListView lv1 = LV_Sert_All;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDsert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Name", DisplayMemberBinding = new Binding("Namesert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomersert") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Datesert") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigDateOT", DisplayMemberBinding = new Binding("Trig_Datesert") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateDO", DisplayMemberBinding = new Binding("DateDosert") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigDateDO", DisplayMemberBinding = new Binding("Trig_DateDosert") });
				gv.Columns.Add(new GridViewColumn() { Header = "V", DisplayMemberBinding = new Binding("Vsert") });
				gv.Columns.Add(new GridViewColumn() { Header = "TrigV", DisplayMemberBinding = new Binding("Trig_Vsert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new Binding("Commentsert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Used", DisplayMemberBinding = new Binding("Used") });
				lv1.ItemsSource = GET.Get_Sert.Get_All_Sert();
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу объёмы работ по данному проекту
		public void Zapoln_LV_OGR_RRD(int RRD)
		{
			// Loads the work volumes of the project given by RRD; a zero or unknown id is passed
			// straight to the query without a check here.
			try
			{
				ListView lv1 = LV_OGR_RRD;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Rabota", DisplayMemberBinding = new Binding("Rabotaogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Oformlen", DisplayMemberBinding = new Binding("Oformlenogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Razresheno", DisplayMemberBinding = new Binding("Razreshenoogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomerogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Ekz", DisplayMemberBinding = new Binding("Ekzogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "DopSved", DisplayMemberBinding = new Binding("DopSvedogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "Podpisan", DisplayMemberBinding = new Binding("Podpisanogr") });
				gv.Columns.Add(new GridViewColumn() { Header = "IsAct", DisplayMemberBinding = new Binding("IsActogr") });
				// Whatever Get_all_OGR_RRD returns is bound directly, with no copy or filtering in
				// this method.
				lv1.ItemsSource = GET.Get_OGR.Get_all_OGR_RRD(RRD);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить таблицу объёмы работ выбранные
		public void Zapoln_LV_OGR_Select(ObservableCollection<Classes.OGR_SELECT> List_Ogr)
		{
			// Unlike the other methods this one has no try/catch, so an exception from clearing or
			// binding reaches the caller instead of a message box.
			ListView lv1 = LV_OGR_Select;
			ClearLV.Clear_LV(lv1);
			GridView gv = new GridView();
			lv1.View = gv;
			gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "Rabota", DisplayMemberBinding = new Binding("Rabotazogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "IspMat", DisplayMemberBinding = new Binding("IspMatzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "IspShem", DisplayMemberBinding = new Binding("IspShemzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "IspPril", DisplayMemberBinding = new Binding("IspPrilzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "IspNorm", DisplayMemberBinding = new Binding("IspNormzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "DataStart", DisplayMemberBinding = new Binding("Startzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "DataSop", DisplayMemberBinding = new Binding("Stopzogr") });
			gv.Columns.Add(new GridViewColumn() { Header = "ID_OGR", DisplayMemberBinding = new Binding("ID_OGRzogr") });
			// The caller's collection itself becomes the source, so items the caller later adds to
			// or removes from it show up in the list through ObservableCollection change
			// notifications, without calling this method again.
			lv1.ItemsSource = List_Ogr;
		}

		
		//Заполнить LV шема раздела
		public void Zapoln_LV_RazdelShema(int ID_RRD)
		{
			// Builds the section scheme table for ID_RRD with five columns; there is no zero-id
			// guard here, unlike the approvals table below.
			try
			{
				ListView lv1 = LV_RazdelShema;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDshem") });
				gv.Columns.Add(new GridViewColumn() { Header = "Naimenovanie", DisplayMemberBinding = new Binding("Nameshem") });
				gv.Columns.Add(new GridViewColumn() { Header = "Na", DisplayMemberBinding = new Binding("Nashem") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomershem") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Datashem") });
				lv1.ItemsSource = GET.Get_OGR.Get_RazdelShema(ID_RRD);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить LV согласования раздела
		public void Zapoln_LV_RazdelSoglasovanie(int ID_RRD)
		{
			try
			{
				// The list is cleared before the id check, so a zero id still empties it.
				ListView lv1 = LV_RazdelSoglasovanie;
				ClearLV.Clear_LV(lv1);
				// With ID_RRD equal to 0 the method returns before the new GridView and the query,
				// so neither columns nor rows are set and no data call is made; the scheme,
				// expertise and test tables pass 0 to their queries instead.
				if (ID_RRD == 0) return;
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDsogl") });
				gv.Columns.Add(new GridViewColumn() { Header = "Naimenovanie", DisplayMemberBinding = new Binding("Namesogl") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomersogl") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Datasogl") });
				lv1.ItemsSource = GET.Get_OGR.Get_RazdelSoglasovanie(ID_RRD);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить LV экспертиза раздела
		public void Zapoln_LV_RazdelExpertiza(int ID_RRD)
		{
			try
			{
				ListView lv1 = LV_RazdelExpertiza;
				ClearLV.Clear_LV(lv1);
				// Expertise, approvals and test tables share one four-column layout (ID, name,
				// number, date), differing only in the path suffix and the query.
				GridView gv = new GridView();
				lv1.View = gv;
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDexpert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Naimenovanie", DisplayMemberBinding = new Binding("Nameexpert") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomerexpert") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Dataexpert") });
				lv1.ItemsSource = GET.Get_OGR.Get_RazdelExpertiza(ID_RRD);
			}
			catch (Exception ss)
			{
				MessageBox.Show(ss.Message);
			}
		}
		//Заполнить LV исптытание раздела
		public void Zapoln_LV_RazdelIspitanie(int ID_RRD)
		{
			try
			{
				ListView lv1 = LV_RazdelIspitanie;
				ClearLV.Clear_LV(lv1);
				GridView gv = new GridView();
				lv1.View = gv;
				// Paths end in "ispitanie"; the row type returned by Get_RazdelIspitanie must have
				// these exact property names for the cells to fill.
				gv.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new Binding("IDispitanie") });
				gv.Columns.Add(new GridViewColumn() { Header = "Naimenovanie", DisplayMemberBinding = new Binding("Nameispitanie") });
				gv.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new Binding("Nomerispitanie") });
				gv.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new Binding("Dataispitanie") });
				// The helper is reached through its full namespace path here, while the
				// neighbouring methods write GET.Get_OGR for their calls.
				lv1.ItemsSource = GALLERIO.Functions.GET.Get_OGR.Get_RazdelIspitanie(ID_RRD);
			}
			catch (Exception ss)
			{
				// As in the other guarded methods, the error is shown and swallowed, leaving the
				// test table cleared with its new columns.
				MessageBox.Show(ss.Message);
			}
		}
	}
}
