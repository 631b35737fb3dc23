/*
 * Builds the whole user interface in one pass and registers the program's routines under string
 * keys. initialize first fills htSubs with delegates, then creates six forms: __r_frmi,
 * __gpsexport_frmexport, __bebackabout_frmabout, __main_frmmsg, __main_frmmain and
 * __reminder_frmreminder. Each control on a form is built with this b4p instance, then given a
 * name, position, colours and font, and stored in htControls under a key equal to its name. Labels
 * get no AddEvents call; every other control, form, menu and timer does. Menu items attach to a
 * parent by that parent's htControls key, and every timer starts disabled.
 */
using System.Windows.Forms;
using System.Drawing;

using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p {
		/// <summary>
		/// Runs top to bottom with no branches, so the two tables always end up with the same keys
		/// in the same order. It calls Add for every key rather than assigning by index. A second
		/// call on the same instance would add every key again; if htSubs and htControls are the
		/// standard Hashtable or Dictionary, Add rejects an existing key with an ArgumentException.
		/// The handler table is filled before any control is created, so every routine is already
		/// registered by the time the first AddEvents call runs.
		/// </summary>
		private void initialize() {
		        
		        // Each htSubs key is the lower-case routine name, and each value wraps that
		        // routine in a delegate. Event handler keys are built as a control's htControls
		        // key, an underscore and the event name; for example "__main_btnmsg" plus
		        // "_click". Keep that pattern when adding a control with events. All keys in this
		        // list are distinct.
		        htSubs.Add("__main_mnuscroff_click", new del0(__main_mnuscroff_click));
		        htSubs.Add("__r_label2_gotfocus", new del0(__r_label2_gotfocus));
		        htSubs.Add("__main_rbstart_click", new del0(__main_rbstart_click));
		        htSubs.Add("__gpsexport_mnuexport_click", new del0(__gpsexport_mnuexport_click));
		        // The click handler for the paste image button on the registration form,
		        // __r_ibpaste, which is created further down.
		        htSubs.Add("__r_ibpaste_click", new del0(__r_ibpaste_click));
		        htSubs.Add("__main_mnusavetrack_click", new del0(__main_mnusavetrack_click));
		        htSubs.Add("__main_timer1_tick", new del0(__main_timer1_tick));
		        htSubs.Add("__main_mnugps2_click", new del0(__main_mnugps2_click));
		        htSubs.Add("__main_mnureminder_click", new del0(__main_mnureminder_click));
		        htSubs.Add("__reminder_timer1_tick", new del0(__reminder_timer1_tick));
		        // This entry uses del1 where most use del0. A method group converts only to a
		        // delegate type whose parameter list matches, so __reminder_setedit's signature
		        // differs from the del0 routines. If a handler gains or loses a parameter, its
		        // wrapper type here has to change with it, or this line stops compiling.
		        htSubs.Add("__reminder_setedit", new del1(__reminder_setedit));
		        htSubs.Add("__bebackabout_btnmail_click", new del0(__bebackabout_btnmail_click));
		        // Not every key names an event. Entries such as this one have no
		        // control-plus-event shape; they register ordinary routines so they too can be
		        // found by name. __main_changetovga, __main_displaygps, __main_showtarget,
		        // __reminder_calcrowsize and __reminder_checkpoint follow the same shape.
		        htSubs.Add("__reminder_distancecourse", new del0(__reminder_distancecourse));
		        htSubs.Add("__main_mnuonlymax_click", new del0(__main_mnuonlymax_click));
		        htSubs.Add("__bebackabout_button15_click", new del0(__bebackabout_button15_click));
		        // Form show and close routines use the form's key plus "_show" or "_close".
		        // __reminder_frmreminder, __r_frmi and __main_frmmain have both. __main_frmmsg,
		        // __gpsexport_frmexport and __bebackabout_frmabout have only "_show".
		        htSubs.Add("__reminder_frmreminder_show", new del0(__reminder_frmreminder_show));
		        htSubs.Add("__main_changetovga", new del0(__main_changetovga));
		        htSubs.Add("__main_rbback_click", new del0(__main_rbback_click));
		        htSubs.Add("__main_mnuopenreminder_click", new del0(__main_mnuopenreminder_click));
		        htSubs.Add("__reminder_mnuinterval1_click", new del0(__reminder_mnuinterval1_click));
		        htSubs.Add("__main_mnuspeed_click", new del0(__main_mnuspeed_click));
		        htSubs.Add("__main_mnuhide_click", new del0(__main_mnuhide_click));
		        htSubs.Add("__reminder_calcrowsize", new del0(__reminder_calcrowsize));
		        htSubs.Add("__main_ni_click", new del0(__main_ni_click));
		        htSubs.Add("__reminder_btnsavepoints_click", new del0(__reminder_btnsavepoints_click));
		        htSubs.Add("__reminder_eventscrollh_newevent", new del0(__reminder_eventscrollh_newevent));
		        htSubs.Add("__reminder_frmreminder_close", new del0(__reminder_frmreminder_close));
		        htSubs.Add("__bebackabout_frmabout_show", new del0(__bebackabout_frmabout_show));
		        htSubs.Add("__main_btnmsg_click", new del0(__main_btnmsg_click));
		        htSubs.Add("__gpsexport_addtrackpoint", new del0(__gpsexport_addtrackpoint));
		        htSubs.Add("__main_btnstopmsg_click", new del0(__main_btnstopmsg_click));
		        htSubs.Add("__r_frmi_close", new del0(__r_frmi_close));
		        htSubs.Add("__reminder_btnaccept_click", new del0(__reminder_btnaccept_click));
		        // The three key-press handlers (__reminder_txtedit, __r_txt and __r_txtserial) are
		        // all wrapped in del1, so they share one parameter list that differs from the
		        // click handlers'.
		        htSubs.Add("__reminder_txtedit_keypress", new del1(__reminder_txtedit_keypress));
		        htSubs.Add("__main_frmmain_close", new del0(__main_frmmain_close));
		        htSubs.Add("__main_frmmsg_show", new del0(__main_frmmsg_show));
		        htSubs.Add("__reminder_eventmousedown_newevent", new del0(__reminder_eventmousedown_newevent));
		        htSubs.Add("__main_ibto_click", new del0(__main_ibto_click));
		        htSubs.Add("__main_timergps_tick", new del0(__main_timergps_tick));
		        htSubs.Add("__r_txt_keypress", new del1(__r_txt_keypress));
		        htSubs.Add("__main_displaygps", new del0(__main_displaygps));
		        htSubs.Add("__gpsexport_frmexport_show", new del0(__gpsexport_frmexport_show));
		        htSubs.Add("__main_mnuabout_click", new del0(__main_mnuabout_click));
		        htSubs.Add("__main_num_valuechanged", new del0(__main_num_valuechanged));
		        htSubs.Add("__main_frmmain_show", new del0(__main_frmmain_show));
		        htSubs.Add("__main_timergetgps_tick", new del0(__main_timergetgps_tick));
		        htSubs.Add("__main_mnuexit_click", new del0(__main_mnuexit_click));
		        htSubs.Add("__main_mnubacklight_click", new del0(__main_mnubacklight_click));
		        htSubs.Add("__reminder_checkpoint", new del0(__reminder_checkpoint));
		        htSubs.Add("__reminder_timgps_tick", new del0(__reminder_timgps_tick));
		        htSubs.Add("__r_frmi_show", new del0(__r_frmi_show));
		        htSubs.Add("__reminder_btnadd_click", new del0(__reminder_btnadd_click));
		        // Like __reminder_setedit and __reminder_playdistance, this non-event routine
		        // takes the del1 shape. Calling it through htSubs therefore needs whatever
		        // argument del1 declares.
		        htSubs.Add("__reminder_calccolumnposition", new del1(__reminder_calccolumnposition));
		        htSubs.Add("__main_mnui_click", new del0(__main_mnui_click));
		        htSubs.Add("__gpsexport_savetracepoint", new del0(__gpsexport_savetracepoint));
		        htSubs.Add("__reminder_mnuinterval0_click", new del0(__reminder_mnuinterval0_click));
		        htSubs.Add("__main_mnugps1_click", new del0(__main_mnugps1_click));
		        htSubs.Add("__reminder_eventscrollv_newevent", new del0(__reminder_eventscrollv_newevent));
		        htSubs.Add("__main_mnuhideatstart_click", new del0(__main_mnuhideatstart_click));
		        htSubs.Add("__main_timeconom_tick", new del0(__main_timeconom_tick));
		        htSubs.Add("__reminder_playdistance", new del1(__reminder_playdistance));
		        htSubs.Add("__r_txtserial_keypress", new del1(__r_txtserial_keypress));
		        // This key is made of a module prefix and "app_start", with no control name in it,
		        // unlike the event keys around it.
		        htSubs.Add("__main_app_start", new del0(__main_app_start));
		        htSubs.Add("__reminder_btngo_click", new del0(__reminder_btngo_click));
		        htSubs.Add("__main_timmsg_tick", new del0(__main_timmsg_tick));
		        htSubs.Add("__reminder_timer_tick", new del0(__reminder_timer_tick));
		        htSubs.Add("__reminder_btndel_click", new del0(__reminder_btndel_click));
		        htSubs.Add("__r_imagebutton1_click", new del0(__r_imagebutton1_click));
		        htSubs.Add("__main_showtarget", new del0(__main_showtarget));
		        htSubs.Add("__main_systimer_tick", new del0(__main_systimer_tick));
		        htSubs.Add("__main_mnumiles_click", new del0(__main_mnumiles_click));
		        // The only del2 entry. The combo box __reminder_cboshowpoi's selection-change
		        // handler has a parameter list of its own, unlike both the del0 and the del1
		        // routines.
		        htSubs.Add("__reminder_cboshowpoi_selectionchanged", new del2(__reminder_cboshowpoi_selectionchanged));
		        
		    //Controls for module __r_frmi
		    __r_frmi = new CEnhancedForm(this);
		    // The name string is the same text used as this form's htControls key two lines down.
		    // Every control below keeps name and key identical, so a lookup by either string finds
		    // the same object.
		    __r_frmi.name = "__r_frmi";
		    // Text is the form's caption. The other forms follow the same "BeBack: ..." or
		    // plain-Russian caption style.
		    __r_frmi.Text = "BeBack: register";
		    // This packed ARGB integer is the background used by every form and by most labels and
		    // read-only text boxes below. Because they share it, those children blend into the
		    // form instead of showing a box.
		    __r_frmi.BackColor = Color.FromArgb(-2302756);
		    // Paints the form's graphics surface in its background colour, from (0,0) across the
		    // form's current Width and Height. It uses the size at this moment, so the fill covers
		    // only that rectangle. A new SolidBrush is built for each form; the same line appears
		    // for all six forms.
		    __r_frmi.graphics.FillRectangle(new SolidBrush(__r_frmi.BackColor), 0, 0, __r_frmi.Width, __r_frmi.Height);
		    // The form is wired with AddEvents and registered in htControls. It is not added to
		    // any Controls collection, unlike the child controls, which are added to a form or
		    // panel.
		    __r_frmi.AddEvents();
		    htControls.Add("__r_frmi", __r_frmi);
		    
		    //Controls for module __r_lblregname
		    __r_lblregname = new CEnhancedLabel(this);
		    // Labels on this form are built in the same sequence as every other control: create
		    // with this b4p, set name, geometry, text, colours, state and font, then add to the
		    // parent and register. Labels skip AddEvents.
		    __r_lblregname.name = "__r_lblregname";
		    // The registration form uses a column from x = 10 to x = 230. From the top, the boxes
		    // stack as textbox2 at 5..65, this label at 70..90, label2 at 95..115, imagebutton1 at
		    // 120..140, label1 at 145..165, txtserial at 165..187 and ibpaste at 190..210. A
		    // hidden txt sits at 240..262.
		    __r_lblregname.Left = 10;
		    __r_lblregname.Top = 70;
		    __r_lblregname.Width = 220;
		    __r_lblregname.Height = 20;
		    // The caption is for the program's registration name. The empty single-line __r_label2
		    // box directly beneath it, at y = 95, sits in the slot for that value.
		    __r_lblregname.Text = "Регистрационное имя программы:";
		    __r_lblregname.BackColor = Color.FromArgb(-2302756);
		    // A packed ARGB integer used as the text colour for nearly every control here. Only
		    // __main_lblmsg and __reminder_btnaccept use a different value.
		    __r_lblregname.ForeColor = Color.FromArgb(-16777216);
		    __r_lblregname.Enabled = true;
		    __r_lblregname.Visible = true;
		    // Builds a new font from the control's current font name and style, changing only the
		    // size, which is 8 points here. Fields and labels below use either 8 or 9, and the two
		    // main-form radio buttons use 16.
		    __r_lblregname.Font = new Font(__r_lblregname.Font.Name, 8, __r_lblregname.Font.Style);
		    __r_frmi.Controls.Add(__r_lblregname);
		    htControls.Add("__r_lblregname", __r_lblregname);
		    
		    //Controls for module __r_label2
		    __r_label2 = new CEnhancedTextBox(this);
		    // Despite its name this is a CEnhancedTextBox, not a label. It has a got-focus
		    // handler, __r_label2_gotfocus, in htSubs, and it starts empty.
		    __r_label2.name = "__r_label2";
		    __r_label2.Left = 10;
		    __r_label2.Top = 95;
		    __r_label2.Width = 220;
		    __r_label2.Height = 20;
		    __r_label2.Text = "";
		    // Editable boxes that start empty use this background value, and the matching number
		    // boxes and edit panel use it too. Read-only text boxes reuse the form colour instead.
		    __r_label2.BackColor = Color.FromArgb(-1);
		    __r_label2.ForeColor = Color.FromArgb(-16777216);
		    __r_label2.Enabled = true;
		    __r_label2.Visible = true;
		    __r_label2.Font = new Font(__r_label2.Font.Name, 8, __r_label2.Font.Style);
		    // Single-line mode matches the 20-pixel height. The multi-line boxes on these forms
		    // (textbox2, txtmsg, txtlog and so on) are all taller.
		    __r_label2.multiline = false;
		    // AddEvents is called before the control goes into its parent's Controls and into
		    // htControls. Every control except the combo box at the end follows this order.
		    __r_label2.AddEvents();
		    __r_frmi.Controls.Add(__r_label2);
		    htControls.Add("__r_label2", __r_label2);
		    
		    //Controls for module __r_ibpaste
		    __r_ibpaste = new CEnhancedImageButton(this);
		    // The paste button sits at 190..210, just under the serial-number field at 165..187.
		    // Its click handler is __r_ibpaste_click.
		    __r_ibpaste.name = "__r_ibpaste";
		    __r_ibpaste.Left = 10;
		    __r_ibpaste.Top = 190;
		    __r_ibpaste.Width = 220;
		    __r_ibpaste.Height = 20;
		    __r_ibpaste.Text = "Вставить из буфера обмена";
		    // Buttons and image buttons share this second background value, which sets them apart
		    // from the form colour used by labels.
		    __r_ibpaste.BackColor = Color.FromArgb(-2830136);
		    __r_ibpaste.ForeColor = Color.FromArgb(-16777216);
		    // imageMode takes a plain string. The same "cCenterImage" value is set on every image
		    // button in this method.
		    __r_ibpaste.imageMode = "cCenterImage"; 
		    // Transparent is false on this button and on imagebutton1. __main_ibto and
		    // __reminder_btnaccept set it to true.
		    __r_ibpaste.Transparent = false;
		    __r_ibpaste.Enabled = true;
		    __r_ibpaste.Visible = true;
		    __r_ibpaste.Font = new Font(__r_ibpaste.Font.Name, 8, __r_ibpaste.Font.Style);
		    __r_ibpaste.AddEvents();
		    __r_frmi.Controls.Add(__r_ibpaste);
		    htControls.Add("__r_ibpaste", __r_ibpaste);
		    
		    //Controls for module __r_txt
		    __r_txt = new CEnhancedTextBox(this);
		    // Hidden at start (Visible is false) and placed at 240..262, below the paste button.
		    // It still gets AddEvents and a key-press handler, __r_txt_keypress, so it only
		    // appears and reacts once other code makes it visible.
		    __r_txt.name = "__r_txt";
		    __r_txt.Left = 10;
		    __r_txt.Top = 240;
		    __r_txt.Width = 220;
		    // The 9-point single-line boxes on this form (txt and txtserial) are 22 pixels high.
		    // The 8-point box label2 is 20, so height follows font size.
		    __r_txt.Height = 22;
		    __r_txt.Text = "";
		    __r_txt.BackColor = Color.FromArgb(-1);
		    __r_txt.ForeColor = Color.FromArgb(-16777216);
		    __r_txt.Enabled = true;
		    __r_txt.Visible = false;
		    __r_txt.Font = new Font(__r_txt.Font.Name, 9, __r_txt.Font.Style);
		    __r_txt.multiline = false;
		    __r_txt.AddEvents();
		    __r_frmi.Controls.Add(__r_txt);
		    htControls.Add("__r_txt", __r_txt);
		    
		    //Controls for module __r_label1
		    __r_label1 = new CEnhancedLabel(this);
		    // The prompt for the serial number. It sits at 145..165, directly above txtserial at
		    // 165..187, so the caption and its input field touch.
		    __r_label1.name = "__r_label1";
		    __r_label1.Left = 10;
		    __r_label1.Top = 145;
		    __r_label1.Width = 220;
		    __r_label1.Height = 20;
		    __r_label1.Text = "Введите серийный номер от автора:";
		    __r_label1.BackColor = Color.FromArgb(-2302756);
		    __r_label1.ForeColor = Color.FromArgb(-16777216);
		    __r_label1.Enabled = true;
		    __r_label1.Visible = true;
		    __r_label1.Font = new Font(__r_label1.Font.Name, 8, __r_label1.Font.Style);
		    __r_frmi.Controls.Add(__r_label1);
		    htControls.Add("__r_label1", __r_label1);
		    
		    //Controls for module __r_imagebutton1
		    __r_imagebutton1 = new CEnhancedImageButton(this);
		    // Wider than the other controls on this form: it runs from x = 5 to 240 instead of 10
		    // to 230. It fills the 120..140 gap between label2, which ends at 115, and label1,
		    // which starts at 145. Its click handler is __r_imagebutton1_click.
		    __r_imagebutton1.name = "__r_imagebutton1";
		    __r_imagebutton1.Left = 5;
		    __r_imagebutton1.Top = 120;
		    __r_imagebutton1.Width = 235;
		    __r_imagebutton1.Height = 20;
		    __r_imagebutton1.Text = "Скопировать в буфер и  email автору";
		    __r_imagebutton1.BackColor = Color.FromArgb(-2830136);
		    __r_imagebutton1.ForeColor = Color.FromArgb(-16777216);
		    __r_imagebutton1.imageMode = "cCenterImage"; 
		    __r_imagebutton1.Transparent = false;
		    __r_imagebutton1.Enabled = true;
		    __r_imagebutton1.Visible = true;
		    __r_imagebutton1.Font = new Font(__r_imagebutton1.Font.Name, 8, __r_imagebutton1.Font.Style);
		    __r_imagebutton1.AddEvents();
		    __r_frmi.Controls.Add(__r_imagebutton1);
		    htControls.Add("__r_imagebutton1", __r_imagebutton1);
		    
		    //Controls for module __r_textbox2
		    __r_textbox2 = new CEnhancedTextBox(this);
		    // A multi-line text box used to show a block of registration instructions at the top
		    // of the form, from 5 to 65. It gets AddEvents like the editable boxes.
		    __r_textbox2.name = "__r_textbox2";
		    __r_textbox2.Left = 10;
		    __r_textbox2.Top = 5;
		    __r_textbox2.Width = 220;
		    __r_textbox2.Height = 60;
		    // The text uses \r\n pairs for its line breaks and blank lines, so its paragraph
		    // layout depends on multiline being true below.
		    __r_textbox2.Text = "Для регистрации программы, т.е. разблокировки дополнительных функций:\r\n1) Оплатить 150 рублей \r\nна кошелек Webmoney:\r\nR000000000001\r\nили эквивалент этой суммы в соответствующей валюте на кошелек:\r\nZ000000000002\r\nE000000000003\r\nU000000000004\r\nB000000000005\r\n\r\n2) Отправить регистрационное имя программы (если оно указано), свое ФИО автору, указав детали сделанного платежа (сумму, валюту, дату, email), см. координаты автора в меню 'О программе'\r\n\r\n3) Получив  серийный номер (и регистрационное имя, если его не было) - СОХРАНИТЬ ДАННЫЕ В НАДЕЖНОМ МЕСТЕ и ввести в этой форме регистрации.\r\n\r\nДоступен SMS-сервис экспресс-оплаты в эквиваленте 250 руб. с сайта http://shop.example (со страницы любой программы)";
		    __r_textbox2.BackColor = Color.FromArgb(-2302756);
		    __r_textbox2.ForeColor = Color.FromArgb(-16777216);
		    __r_textbox2.Enabled = true;
		    __r_textbox2.Visible = true;
		    __r_textbox2.Font = new Font(__r_textbox2.Font.Name, 9, __r_textbox2.Font.Style);
		    // The text is far longer than a 60-pixel-high box can show at 9 points, so most of it
		    // lies outside the visible area at first.
		    __r_textbox2.multiline = true;
		    __r_textbox2.AddEvents();
		    __r_frmi.Controls.Add(__r_textbox2);
		    htControls.Add("__r_textbox2", __r_textbox2);
		    
		    //Controls for module __r_txtserial
		    __r_txtserial = new CEnhancedTextBox(this);
		    // The serial-number entry field. Its key presses go to __r_txtserial_keypress,
		    // registered with del1 like the other key-press handlers.
		    __r_txtserial.name = "__r_txtserial";
		    __r_txtserial.Left = 10;
		    __r_txtserial.Top = 165;
		    __r_txtserial.Width = 220;
		    __r_txtserial.Height = 22;
		    __r_txtserial.Text = "";
		    __r_txtserial.BackColor = Color.FromArgb(-1);
		    __r_txtserial.ForeColor = Color.FromArgb(-16777216);
		    __r_txtserial.Enabled = true;
		    __r_txtserial.Visible = true;
		    __r_txtserial.Font = new Font(__r_txtserial.Font.Name, 9, __r_txtserial.Font.Style);
		    __r_txtserial.multiline = false;
		    __r_txtserial.AddEvents();
		    __r_frmi.Controls.Add(__r_txtserial);
		    htControls.Add("__r_txtserial", __r_txtserial);
		    
		    //Controls for module __gpsexport_frmexport
		    __gpsexport_frmexport = new CEnhancedForm(this);
		    // The export form holds a table, a hidden file-prefix row and a two-level menu. Menus
		    // reach the form through AddToObject rather than Controls.Add.
		    __gpsexport_frmexport.name = "__gpsexport_frmexport";
		    __gpsexport_frmexport.Text = "Экспорт GPS-данных";
		    __gpsexport_frmexport.BackColor = Color.FromArgb(-2302756);
		    __gpsexport_frmexport.graphics.FillRectangle(new SolidBrush(__gpsexport_frmexport.BackColor), 0, 0, __gpsexport_frmexport.Width, __gpsexport_frmexport.Height);
		    __gpsexport_frmexport.AddEvents();
		    htControls.Add("__gpsexport_frmexport", __gpsexport_frmexport);
		    
		    //Controls for module __gpsexport_tbldb
		    __gpsexport_tbldb = new CEnhancedTable(this,"__gpsexport_tbldb");
		    // CEnhancedTable's constructor also receives the control's key string, the same text
		    // assigned to name here and used as its htControls key. A rename has to change all
		    // three.
		    __gpsexport_tbldb.name = "__gpsexport_tbldb";
		    __gpsexport_tbldb.Left = 5;
		    __gpsexport_tbldb.Top = 5;
		    __gpsexport_tbldb.Width = 230;
		    __gpsexport_tbldb.Height = 165;
		    __gpsexport_tbldb.Text = "";
		    // Tables set propColor rather than BackColor. The value differs from the form
		    // background, which sets the grid apart from the form.
		    __gpsexport_tbldb.propColor = Color.FromArgb(-657931);
		    __gpsexport_tbldb.ForeColor = Color.FromArgb(-16777216);
		    __gpsexport_tbldb.Enabled = true;
		    __gpsexport_tbldb.Visible = true;
		    // The table keeps the 8-point size used by the smaller controls, set the same way as
		    // on every other control.
		    __gpsexport_tbldb.Font = new Font(__gpsexport_tbldb.Font.Name, 8, __gpsexport_tbldb.Font.Style);
		    __gpsexport_tbldb.AddEvents();
		    __gpsexport_frmexport.Controls.Add(__gpsexport_tbldb);
		    htControls.Add("__gpsexport_tbldb", __gpsexport_tbldb);
		    
		    //Controls for module __gpsexport_txtexportfile
		    __gpsexport_txtexportfile = new CEnhancedTextBox(this);
		    // Starts with the text "log" and is hidden. Its caption, label1, shares the row at y =
		    // 160..180 and is hidden too. Both sit where the table, ending at y = 170, still
		    // reaches.
		    __gpsexport_txtexportfile.name = "__gpsexport_txtexportfile";
		    // The prefix box spans x = 140..235, right after label1's 5..140, so the two form one
		    // row.
		    __gpsexport_txtexportfile.Left = 140;
		    __gpsexport_txtexportfile.Top = 160;
		    __gpsexport_txtexportfile.Width = 95;
		    __gpsexport_txtexportfile.Height = 20;
		    __gpsexport_txtexportfile.Text = "log";
		    __gpsexport_txtexportfile.BackColor = Color.FromArgb(-1);
		    __gpsexport_txtexportfile.ForeColor = Color.FromArgb(-16777216);
		    __gpsexport_txtexportfile.Enabled = true;
		    __gpsexport_txtexportfile.Visible = false;
		    __gpsexport_txtexportfile.Font = new Font(__gpsexport_txtexportfile.Font.Name, 8, __gpsexport_txtexportfile.Font.Style);
		    __gpsexport_txtexportfile.multiline = false;
		    __gpsexport_txtexportfile.AddEvents();
		    __gpsexport_frmexport.Controls.Add(__gpsexport_txtexportfile);
		    htControls.Add("__gpsexport_txtexportfile", __gpsexport_txtexportfile);
		    
		    //Controls for module __gpsexport_label1
		    __gpsexport_label1 = new CEnhancedLabel(this);
		    __gpsexport_label1.name = "__gpsexport_label1";
		    __gpsexport_label1.Left = 5;
		    __gpsexport_label1.Top = 160;
		    __gpsexport_label1.Width = 135;
		    __gpsexport_label1.Height = 20;
		    __gpsexport_label1.Text = "Префикс имени файла:";
		    __gpsexport_label1.BackColor = Color.FromArgb(-2302756);
		    __gpsexport_label1.ForeColor = Color.FromArgb(-16777216);
		    __gpsexport_label1.Enabled = true;
		    __gpsexport_label1.Visible = false;
		    __gpsexport_label1.Font = new Font(__gpsexport_label1.Font.Name, 8, __gpsexport_label1.Font.Style);
		    __gpsexport_frmexport.Controls.Add(__gpsexport_label1);
		    htControls.Add("__gpsexport_label1", __gpsexport_label1);
		    
		    //Controls for module __gpsexport_menu2
		    __gpsexport_menu2 = new CEnhancedMenu(this);
		    // A top-level menu for this form. AddToObject names its parent by htControls key, and
		    // "__gpsexport_frmexport" was registered above. Each AddToObject call in this method
		    // names a parent registered earlier, so keep new items below their parent.
		    __gpsexport_menu2.name = "__gpsexport_menu2";
		    __gpsexport_menu2.Text = "Сохранять";
		    __gpsexport_menu2.Enabled = true;
		    __gpsexport_menu2.Checked = false;
		    __gpsexport_menu2.AddToObject("__gpsexport_frmexport");
		    __gpsexport_menu2.AddEvents(); 
		    htControls.Add("__gpsexport_menu2", __gpsexport_menu2);
		    
		    //Controls for module __gpsexport_mnuexport
		    __gpsexport_mnuexport = new CEnhancedMenu(this);
		    __gpsexport_mnuexport.name = "__gpsexport_mnuexport";
		    __gpsexport_mnuexport.Text = "Сейчас !";
		    __gpsexport_mnuexport.Enabled = true;
		    __gpsexport_mnuexport.Checked = false;
		    // Child of menu2, passed by key. Its click handler is __gpsexport_mnuexport_click.
		    __gpsexport_mnuexport.AddToObject("__gpsexport_menu2");
		    __gpsexport_mnuexport.AddEvents(); 
		    htControls.Add("__gpsexport_mnuexport", __gpsexport_mnuexport);
		    
		    //Controls for module __gpsexport_menu3
		    __gpsexport_menu3 = new CEnhancedMenu(this);
		    __gpsexport_menu3.name = "__gpsexport_menu3";
		    // This item's only text is "-", and it has no handler in htSubs. The same holds for
		    // __main_menu5, __main_menu2 and __main_menu1.
		    __gpsexport_menu3.Text = "-";
		    __gpsexport_menu3.Enabled = true;
		    __gpsexport_menu3.Checked = false;
		    __gpsexport_menu3.AddToObject("__gpsexport_menu2");
		    __gpsexport_menu3.AddEvents(); 
		    htControls.Add("__gpsexport_menu3", __gpsexport_menu3);
		    
		    //Controls for module __gpsexport_mnuexportonexit
		    __gpsexport_mnuexportonexit = new CEnhancedMenu(this);
		    __gpsexport_mnuexportonexit.name = "__gpsexport_mnuexportonexit";
		    __gpsexport_mnuexportonexit.Text = "При выходе";
		    // Disabled but checked, so the menu shows the option as on while the user cannot
		    // change it. It has no handler in htSubs.
		    __gpsexport_mnuexportonexit.Enabled = false;
		    __gpsexport_mnuexportonexit.Checked = true;
		    __gpsexport_mnuexportonexit.AddToObject("__gpsexport_menu2");
		    __gpsexport_mnuexportonexit.AddEvents(); 
		    htControls.Add("__gpsexport_mnuexportonexit", __gpsexport_mnuexportonexit);
		    
		    //Controls for module __bebackabout_frmabout
		    __bebackabout_frmabout = new CEnhancedForm(this);
		    // The about form holds a long description box, a version row, a .NET row, a hidden
		    // memory row and two buttons.
		    __bebackabout_frmabout.name = "__bebackabout_frmabout";
		    __bebackabout_frmabout.Text = "BeBack: about";
		    __bebackabout_frmabout.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_frmabout.graphics.FillRectangle(new SolidBrush(__bebackabout_frmabout.BackColor), 0, 0, __bebackabout_frmabout.Width, __bebackabout_frmabout.Height);
		    __bebackabout_frmabout.AddEvents();
		    htControls.Add("__bebackabout_frmabout", __bebackabout_frmabout);
		    
		    //Controls for module __bebackabout_txtmem
		    __bebackabout_txtmem = new CEnhancedTextBox(this);
		    // Hidden and empty. It uses the form background, so when shown it reads like a label.
		    // Its caption, lblmem, is hidden as well.
		    __bebackabout_txtmem.name = "__bebackabout_txtmem";
		    __bebackabout_txtmem.Left = 150;
		    __bebackabout_txtmem.Top = 195;
		    // At x = 150..225 it lines up with txtclientversionid in the row above.
		    __bebackabout_txtmem.Width = 75;
		    __bebackabout_txtmem.Height = 20;
		    __bebackabout_txtmem.Text = "";
		    __bebackabout_txtmem.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_txtmem.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_txtmem.Enabled = true;
		    __bebackabout_txtmem.Visible = false;
		    __bebackabout_txtmem.Font = new Font(__bebackabout_txtmem.Font.Name, 8, __bebackabout_txtmem.Font.Style);
		    __bebackabout_txtmem.multiline = false;
		    __bebackabout_txtmem.AddEvents();
		    __bebackabout_frmabout.Controls.Add(__bebackabout_txtmem);
		    htControls.Add("__bebackabout_txtmem", __bebackabout_txtmem);
		    
		    //Controls for module __bebackabout_txtclientversionid
		    __bebackabout_txtclientversionid = new CEnhancedTextBox(this);
		    // Empty until other code fills it. It sits at x = 150..225, y = 170..190, to the right
		    // of label44's caption at 10..146.
		    __bebackabout_txtclientversionid.name = "__bebackabout_txtclientversionid";
		    __bebackabout_txtclientversionid.Left = 150;
		    __bebackabout_txtclientversionid.Top = 170;
		    __bebackabout_txtclientversionid.Width = 75;
		    __bebackabout_txtclientversionid.Height = 20;
		    __bebackabout_txtclientversionid.Text = "";
		    __bebackabout_txtclientversionid.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_txtclientversionid.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_txtclientversionid.Enabled = true;
		    __bebackabout_txtclientversionid.Visible = true;
		    __bebackabout_txtclientversionid.Font = new Font(__bebackabout_txtclientversionid.Font.Name, 8, __bebackabout_txtclientversionid.Font.Style);
		    __bebackabout_txtclientversionid.multiline = false;
		    __bebackabout_txtclientversionid.AddEvents();
		    __bebackabout_frmabout.Controls.Add(__bebackabout_txtclientversionid);
		    htControls.Add("__bebackabout_txtclientversionid", __bebackabout_txtclientversionid);
		    
		    //Controls for module __bebackabout_textbox1
		    __bebackabout_textbox1 = new CEnhancedTextBox(this);
		    // The multi-line description box fills 5..135 at the top of the form. Its
		    // \r\n-separated paragraphs are much longer than 130 pixels at 9 points.
		    __bebackabout_textbox1.name = "__bebackabout_textbox1";
		    __bebackabout_textbox1.Left = 10;
		    __bebackabout_textbox1.Top = 5;
		    __bebackabout_textbox1.Width = 220;
		    __bebackabout_textbox1.Height = 130;
		    __bebackabout_textbox1.Text = "BeBack: GPS-утилита трекинга и голосовой навигации по обратному пути (по прямой линии) для Windows Mobile 5 и старше (ARM).\r\n\r\nДля грибников, рыболовов, геологов и прочих путешественников должна быть полезной, не занимая руки, не заставляя смотреть на экран и вообще экономящая заряд батареи КПК, что очень актуально в путешествии, \r\n\r\nОриентирование ведется не с помощью получения азимута движения с модуля GPS, а расчетным путем только по географическим кординатам точек, текущего положения и целевой точки возврата. Это позволяет избавится от пролемы обычных навигационных программ, в которых для определения обратного направления движения с GPS-приемника - нужно довольно быстро двигаться, а не просто идти пешком (бегать не во всяком лесу удобно), чтобы понять текущий азимут движения, и развернуться назад для возвращения.\r\n\r\nПодключение к GPS реализовано через системный драйвер операционной системы, который существует в   Windows Mobile 5 и старше. Это позволяет запускать программу в фоновом режиме одновременно с другим навигационным  софтом, без занятия аппаратного COM-порта GPS модуля.\r\n\r\nФункции:\r\n* сохранение начальной точки путешествия, к которой голосом и подсказывается обратный маршрут\r\n\r\n* Возврат в исходную точку маршрута - по голосовым подсказкам, с выключенным экраном, не отвлекаясь на КПК\r\n\r\n* Соединение со спутниками GPS может осуществляться только один раз в 2 минуты, для экономии заряда батареи. Неспешная прогулка или поиск грибов вполне допускают столь редкое периодическое подключение к GPS.\r\n\r\nБез регистрации возможна только одна прогулка (точка) не далее 300 метров.";
		    __bebackabout_textbox1.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_textbox1.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_textbox1.Enabled = true;
		    __bebackabout_textbox1.Visible = true;
		    __bebackabout_textbox1.Font = new Font(__bebackabout_textbox1.Font.Name, 9, __bebackabout_textbox1.Font.Style);
		    __bebackabout_textbox1.multiline = true;
		    __bebackabout_textbox1.AddEvents();
		    __bebackabout_frmabout.Controls.Add(__bebackabout_textbox1);
		    htControls.Add("__bebackabout_textbox1", __bebackabout_textbox1);
		    
		    //Controls for module __bebackabout_btnmail
		    __bebackabout_btnmail = new CEnhancedButton(this);
		    // Placed at 245..268, right after button15 at 220..243, with 2 pixels between them.
		    // Its click handler is __bebackabout_btnmail_click.
		    __bebackabout_btnmail.name = "__bebackabout_btnmail";
		    __bebackabout_btnmail.Left = 10;
		    __bebackabout_btnmail.Top = 245;
		    __bebackabout_btnmail.Width = 220;
		    __bebackabout_btnmail.Height = 23;
		    __bebackabout_btnmail.Text = "E-mail (или ICQ 100000001)";
		    __bebackabout_btnmail.BackColor = Color.FromArgb(-2830136);
		    __bebackabout_btnmail.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_btnmail.Enabled = true;
		    __bebackabout_btnmail.Visible = true;
		    __bebackabout_btnmail.Font = new Font(__bebackabout_btnmail.Font.Name, 8, __bebackabout_btnmail.Font.Style);
		    __bebackabout_btnmail.AddEvents();
		    __bebackabout_frmabout.Controls.Add(__bebackabout_btnmail);
		    htControls.Add("__bebackabout_btnmail", __bebackabout_btnmail);
		    
		    //Controls for module __bebackabout_lblmem
		    __bebackabout_lblmem = new CEnhancedLabel(this);
		    // Height 30 gives this caption room for two lines at 9 points. It is hidden like
		    // txtmem, and its 185..215 band starts before label44's row ends at 190.
		    __bebackabout_lblmem.name = "__bebackabout_lblmem";
		    __bebackabout_lblmem.Left = 10;
		    __bebackabout_lblmem.Top = 185;
		    __bebackabout_lblmem.Width = 140;
		    __bebackabout_lblmem.Height = 30;
		    __bebackabout_lblmem.Text = "Память (исключая .NET), MB:";
		    __bebackabout_lblmem.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_lblmem.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_lblmem.Enabled = true;
		    __bebackabout_lblmem.Visible = false;
		    __bebackabout_lblmem.Font = new Font(__bebackabout_lblmem.Font.Name, 9, __bebackabout_lblmem.Font.Style);
		    __bebackabout_frmabout.Controls.Add(__bebackabout_lblmem);
		    htControls.Add("__bebackabout_lblmem", __bebackabout_lblmem);
		    
		    //Controls for module __bebackabout_label44
		    __bebackabout_label44 = new CEnhancedLabel(this);
		    __bebackabout_label44.name = "__bebackabout_label44";
		    __bebackabout_label44.Left = 10;
		    __bebackabout_label44.Top = 170;
		    __bebackabout_label44.Width = 136;
		    __bebackabout_label44.Height = 20;
		    __bebackabout_label44.Text = "Версия программы:";
		    __bebackabout_label44.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_label44.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_label44.Enabled = true;
		    __bebackabout_label44.Visible = true;
		    __bebackabout_label44.Font = new Font(__bebackabout_label44.Font.Name, 9, __bebackabout_label44.Font.Style);
		    __bebackabout_frmabout.Controls.Add(__bebackabout_label44);
		    htControls.Add("__bebackabout_label44", __bebackabout_label44);
		    
		    //Controls for module __bebackabout_lblnet
		    __bebackabout_lblnet = new CEnhancedLabel(this);
		    // Starts empty. It sits at x = 130..230, y = 145..165, beside label33, whose 35-pixel
		    // height lets its caption wrap onto two lines.
		    __bebackabout_lblnet.name = "__bebackabout_lblnet";
		    __bebackabout_lblnet.Left = 130;
		    __bebackabout_lblnet.Top = 145;
		    __bebackabout_lblnet.Width = 100;
		    __bebackabout_lblnet.Height = 20;
		    __bebackabout_lblnet.Text = "";
		    __bebackabout_lblnet.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_lblnet.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_lblnet.Enabled = true;
		    __bebackabout_lblnet.Visible = true;
		    __bebackabout_lblnet.Font = new Font(__bebackabout_lblnet.Font.Name, 9, __bebackabout_lblnet.Font.Style);
		    __bebackabout_frmabout.Controls.Add(__bebackabout_lblnet);
		    htControls.Add("__bebackabout_lblnet", __bebackabout_lblnet);
		    
		    //Controls for module __bebackabout_label33
		    __bebackabout_label33 = new CEnhancedLabel(this);
		    __bebackabout_label33.name = "__bebackabout_label33";
		    __bebackabout_label33.Left = 10;
		    __bebackabout_label33.Top = 135;
		    __bebackabout_label33.Width = 100;
		    __bebackabout_label33.Height = 35;
		    __bebackabout_label33.Text = "Версия .NET framework:";
		    __bebackabout_label33.BackColor = Color.FromArgb(-2302756);
		    __bebackabout_label33.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_label33.Enabled = true;
		    __bebackabout_label33.Visible = true;
		    __bebackabout_label33.Font = new Font(__bebackabout_label33.Font.Name, 9, __bebackabout_label33.Font.Style);
		    __bebackabout_frmabout.Controls.Add(__bebackabout_label33);
		    htControls.Add("__bebackabout_label33", __bebackabout_label33);
		    
		    //Controls for module __bebackabout_button15
		    __bebackabout_button15 = new CEnhancedButton(this);
		    // Its click handler is __bebackabout_button15_click, and the button uses the same
		    // 9-point font as the labels.
		    __bebackabout_button15.name = "__bebackabout_button15";
		    __bebackabout_button15.Left = 10;
		    __bebackabout_button15.Top = 220;
		    __bebackabout_button15.Width = 220;
		    __bebackabout_button15.Height = 23;
		    __bebackabout_button15.Text = "http://author.example";
		    __bebackabout_button15.BackColor = Color.FromArgb(-2830136);
		    __bebackabout_button15.ForeColor = Color.FromArgb(-16777216);
		    __bebackabout_button15.Enabled = true;
		    __bebackabout_button15.Visible = true;
		    __bebackabout_button15.Font = new Font(__bebackabout_button15.Font.Name, 9, __bebackabout_button15.Font.Style);
		    __bebackabout_button15.AddEvents();
		    __bebackabout_frmabout.Controls.Add(__bebackabout_button15);
		    htControls.Add("__bebackabout_button15", __bebackabout_button15);
		    
		    //Controls for module __main_frmmsg
		    __main_frmmsg = new CEnhancedForm(this);
		    // The message form holds a caption, a text area, two buttons and a seconds counter
		    // with its caption and unit on one row, plus timmsg.
		    __main_frmmsg.name = "__main_frmmsg";
		    __main_frmmsg.Text = "BeBack: сообщение";
		    __main_frmmsg.BackColor = Color.FromArgb(-2302756);
		    __main_frmmsg.graphics.FillRectangle(new SolidBrush(__main_frmmsg.BackColor), 0, 0, __main_frmmsg.Width, __main_frmmsg.Height);
		    __main_frmmsg.AddEvents();
		    htControls.Add("__main_frmmsg", __main_frmmsg);
		    
		    //Controls for module __main_btnstopmsg
		    __main_btnstopmsg = new CEnhancedButton(this);
		    // The two buttons share the row 172..208. btnmsg covers x = 4..166 and this one
		    // 170..234, leaving a 4-pixel gap.
		    __main_btnstopmsg.name = "__main_btnstopmsg";
		    __main_btnstopmsg.Left = 170;
		    __main_btnstopmsg.Top = 172;
		    __main_btnstopmsg.Width = 64;
		    __main_btnstopmsg.Height = 36;
		    __main_btnstopmsg.Text = "Стоп";
		    __main_btnstopmsg.BackColor = Color.FromArgb(-2830136);
		    __main_btnstopmsg.ForeColor = Color.FromArgb(-16777216);
		    __main_btnstopmsg.Enabled = true;
		    __main_btnstopmsg.Visible = true;
		    __main_btnstopmsg.Font = new Font(__main_btnstopmsg.Font.Name, 9, __main_btnstopmsg.Font.Style);
		    __main_btnstopmsg.AddEvents();
		    __main_frmmsg.Controls.Add(__main_btnstopmsg);
		    htControls.Add("__main_btnstopmsg", __main_btnstopmsg);
		    
		    //Controls for module __main_nummsg
		    __main_nummsg = new CEnhancedNumUpDown(this);
		    // A number box with no Height set. Maximum is assigned before Value, and the starting
		    // value 7 lies under that maximum of 100. Its row reads label54 at x = 6..106, this
		    // box at 110..176, then label66 at 182..230.
		    __main_nummsg.name = "__main_nummsg";
		    __main_nummsg.Left = 110;
		    // The box's top is at 210, while the labels beside it start at 214, four pixels lower.
		    __main_nummsg.Top = 210;
		    __main_nummsg.Width = 66;
		    __main_nummsg.Maximum = 100;
		    __main_nummsg.Value = 7;
		    __main_nummsg.BackColor = Color.FromArgb(-1);
		    __main_nummsg.Enabled = true;
		    __main_nummsg.Visible = true;
		    __main_nummsg.AddEvents();
		    __main_frmmsg.Controls.Add(__main_nummsg);
		    htControls.Add("__main_nummsg", __main_nummsg);
		    
		    //Controls for module __main_label66
		    __main_label66 = new CEnhancedLabel(this);
		    __main_label66.name = "__main_label66";
		    __main_label66.Left = 182;
		    __main_label66.Top = 214;
		    __main_label66.Width = 48;
		    __main_label66.Height = 20;
		    __main_label66.Text = "секунд";
		    __main_label66.BackColor = Color.FromArgb(-2302756);
		    __main_label66.ForeColor = Color.FromArgb(-16777216);
		    __main_label66.Enabled = true;
		    __main_label66.Visible = true;
		    __main_label66.Font = new Font(__main_label66.Font.Name, 8, __main_label66.Font.Style);
		    __main_frmmsg.Controls.Add(__main_label66);
		    htControls.Add("__main_label66", __main_label66);
		    
		    //Controls for module __main_timmsg
		    __main_timmsg = new CEnhancedTimer(this);
		    // Disabled at start with Interval 1000. Its handler __main_timmsg_tick is registered,
		    // but no tick is raised until other code enables it.
		    __main_timmsg.name = "__main_timmsg";
		    __main_timmsg.Enabled = false;
		    __main_timmsg.Interval = 1000;
		    __main_timmsg.AddEvents();
		    htControls.Add("__main_timmsg", __main_timmsg);
		    
		    //Controls for module __main_label54
		    __main_label54 = new CEnhancedLabel(this);
		    __main_label54.name = "__main_label54";
		    __main_label54.Left = 6;
		    __main_label54.Top = 214;
		    __main_label54.Width = 100;
		    __main_label54.Height = 20;
		    __main_label54.Text = "Закрывать через";
		    __main_label54.BackColor = Color.FromArgb(-2302756);
		    __main_label54.ForeColor = Color.FromArgb(-16777216);
		    __main_label54.Enabled = true;
		    __main_label54.Visible = true;
		    __main_label54.Font = new Font(__main_label54.Font.Name, 8, __main_label54.Font.Style);
		    __main_frmmsg.Controls.Add(__main_label54);
		    htControls.Add("__main_label54", __main_label54);
		    
		    //Controls for module __main_btnmsg
		    __main_btnmsg = new CEnhancedButton(this);
		    __main_btnmsg.name = "__main_btnmsg";
		    __main_btnmsg.Left = 4;
		    __main_btnmsg.Top = 172;
		    __main_btnmsg.Width = 162;
		    __main_btnmsg.Height = 36;
		    __main_btnmsg.Text = "Закрыть";
		    __main_btnmsg.BackColor = Color.FromArgb(-2830136);
		    __main_btnmsg.ForeColor = Color.FromArgb(-16777216);
		    __main_btnmsg.Enabled = true;
		    __main_btnmsg.Visible = true;
		    __main_btnmsg.Font = new Font(__main_btnmsg.Font.Name, 9, __main_btnmsg.Font.Style);
		    __main_btnmsg.AddEvents();
		    __main_frmmsg.Controls.Add(__main_btnmsg);
		    htControls.Add("__main_btnmsg", __main_btnmsg);
		    
		    //Controls for module __main_txtmsg
		    __main_txtmsg = new CEnhancedTextBox(this);
		    // The message body spans y = 34..168, directly below lblmsg's 4..34 and above the
		    // button row at 172.
		    __main_txtmsg.name = "__main_txtmsg";
		    __main_txtmsg.Left = 4;
		    __main_txtmsg.Top = 34;
		    __main_txtmsg.Width = 230;
		    __main_txtmsg.Height = 134;
		    __main_txtmsg.Text = "";
		    __main_txtmsg.BackColor = Color.FromArgb(-2302756);
		    __main_txtmsg.ForeColor = Color.FromArgb(-16777216);
		    __main_txtmsg.Enabled = true;
		    __main_txtmsg.Visible = true;
		    __main_txtmsg.Font = new Font(__main_txtmsg.Font.Name, 8, __main_txtmsg.Font.Style);
		    __main_txtmsg.multiline = true;
		    __main_txtmsg.AddEvents();
		    __main_frmmsg.Controls.Add(__main_txtmsg);
		    htControls.Add("__main_txtmsg", __main_txtmsg);
		    
		    //Controls for module __main_lblmsg
		    __main_lblmsg = new CEnhancedLabel(this);
		    // Starts with a fixed heading text.
		    __main_lblmsg.name = "__main_lblmsg";
		    __main_lblmsg.Left = 4;
		    __main_lblmsg.Top = 4;
		    __main_lblmsg.Width = 232;
		    __main_lblmsg.Height = 30;
		    __main_lblmsg.Text = "Заголовок сообщения";
		    __main_lblmsg.BackColor = Color.FromArgb(-2302756);
		    // The only label with this ForeColor value, which sets the heading apart from the body
		    // text.
		    __main_lblmsg.ForeColor = Color.FromArgb(-65536);
		    __main_lblmsg.Enabled = true;
		    __main_lblmsg.Visible = true;
		    __main_lblmsg.Font = new Font(__main_lblmsg.Font.Name, 9, __main_lblmsg.Font.Style);
		    __main_frmmsg.Controls.Add(__main_lblmsg);
		    htControls.Add("__main_lblmsg", __main_lblmsg);
		    
		    //Controls for module __main_frmmain
		    __main_frmmain = new CEnhancedForm(this);
		    // The main form holds the two large mode radio buttons, the period counter, three
		    // value rows, the log box and the main menu tree.
		    __main_frmmain.name = "__main_frmmain";
		    __main_frmmain.Text = "BeBack: main";
		    __main_frmmain.BackColor = Color.FromArgb(-2302756);
		    __main_frmmain.graphics.FillRectangle(new SolidBrush(__main_frmmain.BackColor), 0, 0, __main_frmmain.Width, __main_frmmain.Height);
		    __main_frmmain.AddEvents();
		    htControls.Add("__main_frmmain", __main_frmmain);
		    
		    //Controls for module __main_ibto
		    __main_ibto = new CEnhancedImageButton(this);
		    // Starts with a run of underscores as its text. Transparent is true, unlike the
		    // registration-form image buttons. Its click handler is __main_ibto_click.
		    __main_ibto.name = "__main_ibto";
		    __main_ibto.Left = 75;
		    // Row y = 110..130 pairs label6 on the left with this button on the right.
		    __main_ibto.Top = 110;
		    __main_ibto.Width = 160;
		    __main_ibto.Height = 20;
		    __main_ibto.Text = "________";
		    __main_ibto.BackColor = Color.FromArgb(-2830136);
		    __main_ibto.ForeColor = Color.FromArgb(-16777216);
		    __main_ibto.imageMode = "cCenterImage"; 
		    __main_ibto.Transparent = true;
		    __main_ibto.Enabled = true;
		    __main_ibto.Visible = true;
		    __main_ibto.Font = new Font(__main_ibto.Font.Name, 8, __main_ibto.Font.Style);
		    __main_ibto.AddEvents();
		    __main_frmmain.Controls.Add(__main_ibto);
		    htControls.Add("__main_ibto", __main_ibto);
		    
		    //Controls for module __main_label6
		    __main_label6 = new CEnhancedLabel(this);
		    __main_label6.name = "__main_label6";
		    __main_label6.Left = 5;
		    __main_label6.Top = 110;
		    __main_label6.Width = 75;
		    __main_label6.Height = 20;
		    __main_label6.Text = "Обратно в:";
		    __main_label6.BackColor = Color.FromArgb(-2302756);
		    __main_label6.ForeColor = Color.FromArgb(-16777216);
		    __main_label6.Enabled = true;
		    __main_label6.Visible = true;
		    __main_label6.Font = new Font(__main_label6.Font.Name, 9, __main_label6.Font.Style);
		    __main_frmmain.Controls.Add(__main_label6);
		    htControls.Add("__main_label6", __main_label6);
		    
		    //Controls for module __main_label7
		    __main_label7 = new CEnhancedLabel(this);
		    __main_label7.name = "__main_label7";
		    __main_label7.Left = 5;
		    __main_label7.Top = 130;
		    __main_label7.Width = 125;
		    __main_label7.Height = 20;
		    __main_label7.Text = "Дистанция обратно:";
		    __main_label7.BackColor = Color.FromArgb(-2302756);
		    __main_label7.ForeColor = Color.FromArgb(-16777216);
		    __main_label7.Enabled = true;
		    __main_label7.Visible = true;
		    __main_label7.Font = new Font(__main_label7.Font.Name, 9, __main_label7.Font.Style);
		    __main_frmmain.Controls.Add(__main_label7);
		    htControls.Add("__main_label7", __main_label7);
		    
		    //Controls for module __main_lblbackdist
		    __main_lblbackdist = new CEnhancedLabel(this);
		    // Starts as "-". Row 130 reads label7 at x = 5..130, this value at 130..180 and label5
		    // at 180..235.
		    __main_lblbackdist.name = "__main_lblbackdist";
		    __main_lblbackdist.Left = 130;
		    __main_lblbackdist.Top = 130;
		    __main_lblbackdist.Width = 50;
		    __main_lblbackdist.Height = 20;
		    __main_lblbackdist.Text = "-";
		    __main_lblbackdist.BackColor = Color.FromArgb(-2302756);
		    __main_lblbackdist.ForeColor = Color.FromArgb(-16777216);
		    __main_lblbackdist.Enabled = true;
		    __main_lblbackdist.Visible = true;
		    __main_lblbackdist.Font = new Font(__main_lblbackdist.Font.Name, 9, __main_lblbackdist.Font.Style);
		    __main_frmmain.Controls.Add(__main_lblbackdist);
		    htControls.Add("__main_lblbackdist", __main_lblbackdist);
		    
		    //Controls for module __main_label5
		    __main_label5 = new CEnhancedLabel(this);
		    __main_label5.name = "__main_label5";
		    __main_label5.Left = 180;
		    __main_label5.Top = 130;
		    __main_label5.Width = 55;
		    __main_label5.Height = 20;
		    __main_label5.Text = "метров";
		    __main_label5.BackColor = Color.FromArgb(-2302756);
		    __main_label5.ForeColor = Color.FromArgb(-16777216);
		    __main_label5.Enabled = true;
		    __main_label5.Visible = true;
		    __main_label5.Font = new Font(__main_label5.Font.Name, 9, __main_label5.Font.Style);
		    __main_frmmain.Controls.Add(__main_label5);
		    htControls.Add("__main_label5", __main_label5);
		    
		    //Controls for module __main_lblbackcourse
		    __main_lblbackcourse = new CEnhancedLabel(this);
		    // Also starts as "-". Row 150 reads label4 at x = 5..110, this value at 110..170 and
		    // label3 at 175..235.
		    __main_lblbackcourse.name = "__main_lblbackcourse";
		    __main_lblbackcourse.Left = 110;
		    __main_lblbackcourse.Top = 150;
		    __main_lblbackcourse.Width = 60;
		    __main_lblbackcourse.Height = 20;
		    __main_lblbackcourse.Text = "-";
		    __main_lblbackcourse.BackColor = Color.FromArgb(-2302756);
		    __main_lblbackcourse.ForeColor = Color.FromArgb(-16777216);
		    __main_lblbackcourse.Enabled = true;
		    __main_lblbackcourse.Visible = true;
		    __main_lblbackcourse.Font = new Font(__main_lblbackcourse.Font.Name, 9, __main_lblbackcourse.Font.Style);
		    __main_frmmain.Controls.Add(__main_lblbackcourse);
		    htControls.Add("__main_lblbackcourse", __main_lblbackcourse);
		    
		    //Controls for module __main_label4
		    __main_label4 = new CEnhancedLabel(this);
		    __main_label4.name = "__main_label4";
		    __main_label4.Left = 5;
		    __main_label4.Top = 150;
		    __main_label4.Width = 105;
		    __main_label4.Height = 20;
		    __main_label4.Text = "Азимут обратно:";
		    __main_label4.BackColor = Color.FromArgb(-2302756);
		    __main_label4.ForeColor = Color.FromArgb(-16777216);
		    __main_label4.Enabled = true;
		    __main_label4.Visible = true;
		    __main_label4.Font = new Font(__main_label4.Font.Name, 9, __main_label4.Font.Style);
		    __main_frmmain.Controls.Add(__main_label4);
		    htControls.Add("__main_label4", __main_label4);
		    
		    //Controls for module __main_label3
		    __main_label3 = new CEnhancedLabel(this);
		    __main_label3.name = "__main_label3";
		    __main_label3.Left = 175;
		    __main_label3.Top = 150;
		    __main_label3.Width = 60;
		    __main_label3.Height = 20;
		    __main_label3.Text = "градусов";
		    __main_label3.BackColor = Color.FromArgb(-2302756);
		    __main_label3.ForeColor = Color.FromArgb(-16777216);
		    __main_label3.Enabled = true;
		    __main_label3.Visible = true;
		    __main_label3.Font = new Font(__main_label3.Font.Name, 9, __main_label3.Font.Style);
		    __main_frmmain.Controls.Add(__main_label3);
		    htControls.Add("__main_label3", __main_label3);
		    
		    //Controls for module __main_num
		    __main_num = new CEnhancedNumUpDown(this);
		    // Maximum 1000 is set before Value 15, so the starting value is in range when it is
		    // assigned. Changes go to __main_num_valuechanged. The box sits at y = 85, right under
		    // its caption label2 at 45..85.
		    __main_num.name = "__main_num";
		    __main_num.Left = 145;
		    __main_num.Top = 85;
		    __main_num.Width = 70;
		    __main_num.Maximum = 1000;
		    __main_num.Value = 15;
		    __main_num.BackColor = Color.FromArgb(-1);
		    __main_num.Enabled = true;
		    __main_num.Visible = true;
		    __main_num.AddEvents();
		    __main_frmmain.Controls.Add(__main_num);
		    htControls.Add("__main_num", __main_num);
		    
		    //Controls for module __main_label2
		    __main_label2 = new CEnhancedLabel(this);
		    // The caption is given height 40 so its text can wrap onto two lines within x =
		    // 145..235.
		    __main_label2.name = "__main_label2";
		    __main_label2.Left = 145;
		    __main_label2.Top = 45;
		    __main_label2.Width = 90;
		    __main_label2.Height = 40;
		    __main_label2.Text = "Период напоминания, секунд:";
		    __main_label2.BackColor = Color.FromArgb(-2302756);
		    __main_label2.ForeColor = Color.FromArgb(-16777216);
		    __main_label2.Enabled = true;
		    __main_label2.Visible = true;
		    __main_label2.Font = new Font(__main_label2.Font.Name, 8, __main_label2.Font.Style);
		    __main_frmmain.Controls.Add(__main_label2);
		    htControls.Add("__main_label2", __main_label2);
		    
		    //Controls for module __main_rbback
		    __main_rbback = new CEnhancedRadioBtn(this);
		    // Occupies x = 5..145, y = 50..110, beside label2 and __main_num on the right. It
		    // starts unchecked, like rbstart, so neither mode is selected when the form opens.
		    // Clicks go to __main_rbback_click.
		    __main_rbback.name = "__main_rbback";
		    __main_rbback.Left = 5;
		    __main_rbback.Top = 50;
		    __main_rbback.Width = 140;
		    __main_rbback.Height = 60;
		    __main_rbback.Text = "ОБРАТНО";
		    __main_rbback.BackColor = Color.FromArgb(-2302756);
		    __main_rbback.ForeColor = Color.FromArgb(-16777216);
		    __main_rbback.Enabled = true;
		    __main_rbback.Visible = true;
		    __main_rbback.Checked = false;
		    // At 16 points, the two radio buttons are the largest text on any form here.
		    __main_rbback.Font = new Font(__main_rbback.Font.Name, 16, __main_rbback.Font.Style);
		    __main_rbback.AddEvents();
		    __main_frmmain.Controls.Add(__main_rbback);
		    htControls.Add("__main_rbback", __main_rbback);
		    
		    //Controls for module __main_rbstart
		    __main_rbstart = new CEnhancedRadioBtn(this);
		    // Spans the full width, x = 5..235, at y = 10..45, above everything else on the main
		    // form. Clicks go to __main_rbstart_click.
		    __main_rbstart.name = "__main_rbstart";
		    __main_rbstart.Left = 5;
		    __main_rbstart.Top = 10;
		    __main_rbstart.Width = 230;
		    __main_rbstart.Height = 35;
		    __main_rbstart.Text = "ИДЕМ ОТСЮДА";
		    __main_rbstart.BackColor = Color.FromArgb(-2302756);
		    __main_rbstart.ForeColor = Color.FromArgb(-16777216);
		    __main_rbstart.Enabled = true;
		    __main_rbstart.Visible = true;
		    __main_rbstart.Checked = false;
		    __main_rbstart.Font = new Font(__main_rbstart.Font.Name, 16, __main_rbstart.Font.Style);
		    __main_rbstart.AddEvents();
		    __main_frmmain.Controls.Add(__main_rbstart);
		    htControls.Add("__main_rbstart", __main_rbstart);
		    
		    //Controls for module __main_lblmiles
		    __main_lblmiles = new CEnhancedLabel(this);
		    // The unit caption for the speed row at y = 170. The row reads label1 at x = 5..120,
		    // lblspeed at 130..175 and this label at 185..225. A menu item, __main_mnumiles, with
		    // its own click handler, is also created here.
		    __main_lblmiles.name = "__main_lblmiles";
		    __main_lblmiles.Left = 185;
		    __main_lblmiles.Top = 170;
		    __main_lblmiles.Width = 40;
		    __main_lblmiles.Height = 20;
		    __main_lblmiles.Text = "км/ч";
		    __main_lblmiles.BackColor = Color.FromArgb(-2302756);
		    __main_lblmiles.ForeColor = Color.FromArgb(-16777216);
		    __main_lblmiles.Enabled = true;
		    __main_lblmiles.Visible = true;
		    __main_lblmiles.Font = new Font(__main_lblmiles.Font.Name, 9, __main_lblmiles.Font.Style);
		    __main_frmmain.Controls.Add(__main_lblmiles);
		    htControls.Add("__main_lblmiles", __main_lblmiles);
		    
		    //Controls for module __main_label1
		    __main_label1 = new CEnhancedLabel(this);
		    __main_label1.name = "__main_label1";
		    __main_label1.Left = 5;
		    __main_label1.Top = 170;
		    __main_label1.Width = 115;
		    __main_label1.Height = 20;
		    __main_label1.Text = "Скорость:";
		    __main_label1.BackColor = Color.FromArgb(-2302756);
		    __main_label1.ForeColor = Color.FromArgb(-16777216);
		    __main_label1.Enabled = true;
		    __main_label1.Visible = true;
		    __main_label1.Font = new Font(__main_label1.Font.Name, 9, __main_label1.Font.Style);
		    __main_frmmain.Controls.Add(__main_label1);
		    htControls.Add("__main_label1", __main_label1);
		    
		    //Controls for module __main_systimer
		    __main_systimer = new CEnhancedTimer(this);
		    // All four main-form timers start disabled. This one has the shortest Interval, 200,
		    // against 1000 for timergetgps and timergps and 20000 for timeconom. Its handler is
		    // __main_systimer_tick.
		    __main_systimer.name = "__main_systimer";
		    __main_systimer.Enabled = false;
		    __main_systimer.Interval = 200;
		    __main_systimer.AddEvents();
		    htControls.Add("__main_systimer", __main_systimer);
		    
		    //Controls for module __main_timergetgps
		    __main_timergetgps = new CEnhancedTimer(this);
		    __main_timergetgps.name = "__main_timergetgps";
		    __main_timergetgps.Enabled = false;
		    // Interval 1000, the same as timergps. Both tick handlers, __main_timergetgps_tick and
		    // __main_timergps_tick, are registered separately.
		    __main_timergetgps.Interval = 1000;
		    __main_timergetgps.AddEvents();
		    htControls.Add("__main_timergetgps", __main_timergetgps);
		    
		    //Controls for module __main_timeconom
		    __main_timeconom = new CEnhancedTimer(this);
		    __main_timeconom.name = "__main_timeconom";
		    __main_timeconom.Enabled = false;
		    // Interval 20000, twenty times that of timergetgps. Its handler is
		    // __main_timeconom_tick, and it too starts disabled.
		    __main_timeconom.Interval = 20000;
		    __main_timeconom.AddEvents();
		    htControls.Add("__main_timeconom", __main_timeconom);
		    
		    //Controls for module __main_lblspeed
		    __main_lblspeed = new CEnhancedLabel(this);
		    __main_lblspeed.name = "__main_lblspeed";
		    __main_lblspeed.Left = 130;
		    __main_lblspeed.Top = 170;
		    __main_lblspeed.Width = 45;
		    __main_lblspeed.Height = 20;
		    // Starts as "000", three characters wide in a 45-pixel label.
		    __main_lblspeed.Text = "000";
		    __main_lblspeed.BackColor = Color.FromArgb(-2302756);
		    __main_lblspeed.ForeColor = Color.FromArgb(-16777216);
		    __main_lblspeed.Enabled = true;
		    __main_lblspeed.Visible = true;
		    __main_lblspeed.Font = new Font(__main_lblspeed.Font.Name, 9, __main_lblspeed.Font.Style);
		    __main_frmmain.Controls.Add(__main_lblspeed);
		    htControls.Add("__main_lblspeed", __main_lblspeed);
		    
		    //Controls for module __main_txtlog
		    __main_txtlog = new CEnhancedTextBox(this);
		    // A multi-line box at y = 190..265 that fills the bottom of the main form. It starts
		    // with a fixed greeting text.
		    __main_txtlog.name = "__main_txtlog";
		    __main_txtlog.Left = 5;
		    __main_txtlog.Top = 190;
		    __main_txtlog.Width = 230;
		    __main_txtlog.Height = 75;
		    __main_txtlog.Text = "Привет, предлагайте улучшения и настройки для большего удобства пользования - .";
		    __main_txtlog.BackColor = Color.FromArgb(-2302756);
		    __main_txtlog.ForeColor = Color.FromArgb(-16777216);
		    __main_txtlog.Enabled = true;
		    __main_txtlog.Visible = true;
		    __main_txtlog.Font = new Font(__main_txtlog.Font.Name, 9, __main_txtlog.Font.Style);
		    __main_txtlog.multiline = true;
		    __main_txtlog.AddEvents();
		    __main_frmmain.Controls.Add(__main_txtlog);
		    htControls.Add("__main_txtlog", __main_txtlog);
		    
		    //Controls for module __main_timergps
		    __main_timergps = new CEnhancedTimer(this);
		    __main_timergps.name = "__main_timergps";
		    __main_timergps.Enabled = false;
		    __main_timergps.Interval = 1000;
		    __main_timergps.AddEvents();
		    htControls.Add("__main_timergps", __main_timergps);
		    
		    //Controls for module __main_mnumain
		    __main_mnumain = new CEnhancedMenu(this);
		    // The root of the main menu, attached to __main_frmmain by key. Under it come
		    // mnuscroff, mnuhide, a "-" item, mnuoptions, menu4, another "-", mnuabout, mnui, a
		    // third "-" and mnuexit. mnuoptions holds menu3, mnumiles, mnuhideatstart and
		    // mnubacklight, and menu3 holds mnugps2 and mnugps1. menu4 holds mnureminder and
		    // mnusavetrack.
		    __main_mnumain.name = "__main_mnumain";
		    __main_mnumain.Text = "Меню";
		    __main_mnumain.Enabled = true;
		    __main_mnumain.Checked = false;
		    __main_mnumain.AddToObject("__main_frmmain");
		    __main_mnumain.AddEvents(); 
		    htControls.Add("__main_mnumain", __main_mnumain);
		    
		    //Controls for module __main_mnuscroff
		    __main_mnuscroff = new CEnhancedMenu(this);
		    __main_mnuscroff.name = "__main_mnuscroff";
		    __main_mnuscroff.Text = "Выключить дисплей";
		    __main_mnuscroff.Enabled = true;
		    __main_mnuscroff.Checked = false;
		    // Each child names its parent by key, and every parent named here was registered
		    // earlier in this method. Children under one parent are attached in the order listed.
		    __main_mnuscroff.AddToObject("__main_mnumain");
		    __main_mnuscroff.AddEvents(); 
		    htControls.Add("__main_mnuscroff", __main_mnuscroff);
		    
		    //Controls for module __main_mnuhide
		    __main_mnuhide = new CEnhancedMenu(this);
		    __main_mnuhide.name = "__main_mnuhide";
		    __main_mnuhide.Text = "Скрыть (вызов иконкой в трее)";
		    __main_mnuhide.Enabled = true;
		    __main_mnuhide.Checked = false;
		    __main_mnuhide.AddToObject("__main_mnumain");
		    __main_mnuhide.AddEvents(); 
		    htControls.Add("__main_mnuhide", __main_mnuhide);
		    
		    //Controls for module __main_menu5
		    __main_menu5 = new CEnhancedMenu(this);
		    __main_menu5.name = "__main_menu5";
		    __main_menu5.Text = "-";
		    __main_menu5.Enabled = true;
		    __main_menu5.Checked = false;
		    __main_menu5.AddToObject("__main_mnumain");
		    __main_menu5.AddEvents(); 
		    htControls.Add("__main_menu5", __main_menu5);
		    
		    //Controls for module __main_mnuoptions
		    __main_mnuoptions = new CEnhancedMenu(this);
		    __main_mnuoptions.name = "__main_mnuoptions";
		    __main_mnuoptions.Text = "Опции";
		    __main_mnuoptions.Enabled = true;
		    __main_mnuoptions.Checked = false;
		    __main_mnuoptions.AddToObject("__main_mnumain");
		    __main_mnuoptions.AddEvents(); 
		    htControls.Add("__main_mnuoptions", __main_mnuoptions);
		    
		    //Controls for module __main_menu3
		    __main_menu3 = new CEnhancedMenu(this);
		    __main_menu3.name = "__main_menu3";
		    __main_menu3.Text = "Связь с GPS";
		    __main_menu3.Enabled = true;
		    __main_menu3.Checked = false;
		    // A submenu under mnuoptions, with no handler of its own. Its two children, mnugps2
		    // and mnugps1, both have click handlers.
		    __main_menu3.AddToObject("__main_mnuoptions");
		    __main_menu3.AddEvents(); 
		    htControls.Add("__main_menu3", __main_menu3);
		    
		    //Controls for module __main_mnugps2
		    __main_mnugps2 = new CEnhancedMenu(this);
		    __main_mnugps2.name = "__main_mnugps2";
		    __main_mnugps2.Text = "Эконом (2mins + screen off)";
		    __main_mnugps2.Enabled = true;
		    // Starts unchecked, while mnugps1 starts checked. The menu therefore opens with the
		    // second choice in this group marked. Each has its own click handler.
		    __main_mnugps2.Checked = false;
		    __main_mnugps2.AddToObject("__main_menu3");
		    __main_mnugps2.AddEvents(); 
		    htControls.Add("__main_mnugps2", __main_mnugps2);
		    
		    //Controls for module __main_mnugps1
		    __main_mnugps1 = new CEnhancedMenu(this);
		    __main_mnugps1.name = "__main_mnugps1";
		    __main_mnugps1.Text = "Постоянная";
		    __main_mnugps1.Enabled = true;
		    __main_mnugps1.Checked = true;
		    __main_mnugps1.AddToObject("__main_menu3");
		    __main_mnugps1.AddEvents(); 
		    htControls.Add("__main_mnugps1", __main_mnugps1);
		    
		    //Controls for module __main_mnumiles
		    __main_mnumiles = new CEnhancedMenu(this);
		    __main_mnumiles.name = "__main_mnumiles";
		    __main_mnumiles.Text = "Расстояния - в милях";
		    __main_mnumiles.Enabled = true;
		    __main_mnumiles.Checked = false;
		    __main_mnumiles.AddToObject("__main_mnuoptions");
		    __main_mnumiles.AddEvents(); 
		    htControls.Add("__main_mnumiles", __main_mnumiles);
		    
		    //Controls for module __main_mnuhideatstart
		    __main_mnuhideatstart = new CEnhancedMenu(this);
		    __main_mnuhideatstart.name = "__main_mnuhideatstart";
		    __main_mnuhideatstart.Text = "Скрыть окно при старте";
		    __main_mnuhideatstart.Enabled = true;
		    __main_mnuhideatstart.Checked = false;
		    __main_mnuhideatstart.AddToObject("__main_mnuoptions");
		    __main_mnuhideatstart.AddEvents(); 
		    htControls.Add("__main_mnuhideatstart", __main_mnuhideatstart);
		    
		    //Controls for module __main_mnubacklight
		    __main_mnubacklight = new CEnhancedMenu(this);
		    __main_mnubacklight.name = "__main_mnubacklight";
		    __main_mnubacklight.Text = "Подсветка - всегда";
		    // Created disabled and unchecked, although __main_mnubacklight_click is registered for
		    // it.
		    __main_mnubacklight.Enabled = false;
		    __main_mnubacklight.Checked = false;
		    __main_mnubacklight.AddToObject("__main_mnuoptions");
		    __main_mnubacklight.AddEvents(); 
		    htControls.Add("__main_mnubacklight", __main_mnubacklight);
		    
		    //Controls for module __main_menu4
		    __main_menu4 = new CEnhancedMenu(this);
		    __main_menu4.name = "__main_menu4";
		    __main_menu4.Text = "Таблицы";
		    __main_menu4.Enabled = true;
		    __main_menu4.Checked = false;
		    __main_menu4.AddToObject("__main_mnumain");
		    __main_menu4.AddEvents(); 
		    htControls.Add("__main_menu4", __main_menu4);
		    
		    //Controls for module __main_mnureminder
		    __main_mnureminder = new CEnhancedMenu(this);
		    __main_mnureminder.name = "__main_mnureminder";
		    __main_mnureminder.Text = "Точки возврата";
		    __main_mnureminder.Enabled = true;
		    __main_mnureminder.Checked = false;
		    // Child of menu4. Its click handler, __main_mnureminder_click, sits in htSubs
		    // alongside __main_mnuopenreminder_click.
		    __main_mnureminder.AddToObject("__main_menu4");
		    __main_mnureminder.AddEvents(); 
		    htControls.Add("__main_mnureminder", __main_mnureminder);
		    
		    //Controls for module __main_mnusavetrack
		    __main_mnusavetrack = new CEnhancedMenu(this);
		    __main_mnusavetrack.name = "__main_mnusavetrack";
		    __main_mnusavetrack.Text = "Трек";
		    __main_mnusavetrack.Enabled = true;
		    __main_mnusavetrack.Checked = false;
		    __main_mnusavetrack.AddToObject("__main_menu4");
		    __main_mnusavetrack.AddEvents(); 
		    htControls.Add("__main_mnusavetrack", __main_mnusavetrack);
		    
		    //Controls for module __main_menu2
		    __main_menu2 = new CEnhancedMenu(this);
		    __main_menu2.name = "__main_menu2";
		    __main_menu2.Text = "-";
		    __main_menu2.Enabled = true;
		    __main_menu2.Checked = false;
		    __main_menu2.AddToObject("__main_mnumain");
		    __main_menu2.AddEvents(); 
		    htControls.Add("__main_menu2", __main_menu2);
		    
		    //Controls for module __main_mnuabout
		    __main_mnuabout = new CEnhancedMenu(this);
		    __main_mnuabout.name = "__main_mnuabout";
		    __main_mnuabout.Text = "Помощь и о программе...";
		    __main_mnuabout.Enabled = true;
		    __main_mnuabout.Checked = false;
		    __main_mnuabout.AddToObject("__main_mnumain");
		    __main_mnuabout.AddEvents(); 
		    htControls.Add("__main_mnuabout", __main_mnuabout);
		    
		    //Controls for module __main_mnui
		    __main_mnui = new CEnhancedMenu(this);
		    __main_mnui.name = "__main_mnui";
		    __main_mnui.Text = "Регистрация";
		    __main_mnui.Enabled = true;
		    __main_mnui.Checked = false;
		    __main_mnui.AddToObject("__main_mnumain");
		    __main_mnui.AddEvents(); 
		    htControls.Add("__main_mnui", __main_mnui);
		    
		    //Controls for module __main_menu1
		    __main_menu1 = new CEnhancedMenu(this);
		    __main_menu1.name = "__main_menu1";
		    __main_menu1.Text = "-";
		    __main_menu1.Enabled = true;
		    __main_menu1.Checked = false;
		    __main_menu1.AddToObject("__main_mnumain");
		    __main_menu1.AddEvents(); 
		    htControls.Add("__main_menu1", __main_menu1);
		    
		    //Controls for module __main_mnuexit
		    __main_mnuexit = new CEnhancedMenu(this);
		    __main_mnuexit.name = "__main_mnuexit";
		    __main_mnuexit.Text = "Выход";
		    __main_mnuexit.Enabled = true;
		    __main_mnuexit.Checked = false;
		    __main_mnuexit.AddToObject("__main_mnumain");
		    __main_mnuexit.AddEvents(); 
		    htControls.Add("__main_mnuexit", __main_mnuexit);
		    
		    //Controls for module __reminder_frmreminder
		    __reminder_frmreminder = new CEnhancedForm(this);
		    // The reminder form stacks the caption box, two description rows, the point table, a
		    // status line and a block of buttons with a combo box at the bottom.
		    __reminder_frmreminder.name = "__reminder_frmreminder";
		    __reminder_frmreminder.Text = "Трекер:";
		    __reminder_frmreminder.BackColor = Color.FromArgb(-2302756);
		    __reminder_frmreminder.graphics.FillRectangle(new SolidBrush(__reminder_frmreminder.BackColor), 0, 0, __reminder_frmreminder.Width, __reminder_frmreminder.Height);
		    __reminder_frmreminder.AddEvents();
		    htControls.Add("__reminder_frmreminder", __reminder_frmreminder);
		    
		    //Controls for module __reminder_btnsavepoints
		    __reminder_btnsavepoints = new CEnhancedButton(this);
		    // Button row y = 210..230. btnsavepoints spans x = 5..115 and btnadd 125..235, and
		    // each has its own click handler.
		    __reminder_btnsavepoints.name = "__reminder_btnsavepoints";
		    __reminder_btnsavepoints.Left = 5;
		    __reminder_btnsavepoints.Top = 210;
		    __reminder_btnsavepoints.Width = 110;
		    __reminder_btnsavepoints.Height = 20;
		    __reminder_btnsavepoints.Text = "Сохранить файл";
		    __reminder_btnsavepoints.BackColor = Color.FromArgb(-2830136);
		    __reminder_btnsavepoints.ForeColor = Color.FromArgb(-16777216);
		    __reminder_btnsavepoints.Enabled = true;
		    __reminder_btnsavepoints.Visible = true;
		    __reminder_btnsavepoints.Font = new Font(__reminder_btnsavepoints.Font.Name, 8, __reminder_btnsavepoints.Font.Style);
		    __reminder_btnsavepoints.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_btnsavepoints);
		    htControls.Add("__reminder_btnsavepoints", __reminder_btnsavepoints);
		    
		    //Controls for module __reminder_btnadd
		    __reminder_btnadd = new CEnhancedButton(this);
		    __reminder_btnadd.name = "__reminder_btnadd";
		    __reminder_btnadd.Left = 125;
		    __reminder_btnadd.Top = 210;
		    __reminder_btnadd.Width = 110;
		    __reminder_btnadd.Height = 20;
		    __reminder_btnadd.Text = "Добавить точку";
		    __reminder_btnadd.BackColor = Color.FromArgb(-2830136);
		    __reminder_btnadd.ForeColor = Color.FromArgb(-16777216);
		    __reminder_btnadd.Enabled = true;
		    __reminder_btnadd.Visible = true;
		    __reminder_btnadd.Font = new Font(__reminder_btnadd.Font.Name, 8, __reminder_btnadd.Font.Style);
		    __reminder_btnadd.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_btnadd);
		    htControls.Add("__reminder_btnadd", __reminder_btnadd);
		    
		    //Controls for module __reminder_btngo
		    __reminder_btngo = new CEnhancedButton(this);
		    // Height 35 makes it span y = 230..265, the full height of btndel's and the combo's
		    // rows on the left. Clicks go to __reminder_btngo_click.
		    __reminder_btngo.name = "__reminder_btngo";
		    __reminder_btngo.Left = 125;
		    __reminder_btngo.Top = 230;
		    __reminder_btngo.Width = 110;
		    __reminder_btngo.Height = 35;
		    __reminder_btngo.Text = "Идти на точку";
		    __reminder_btngo.BackColor = Color.FromArgb(-2830136);
		    __reminder_btngo.ForeColor = Color.FromArgb(-16777216);
		    __reminder_btngo.Enabled = true;
		    __reminder_btngo.Visible = true;
		    __reminder_btngo.Font = new Font(__reminder_btngo.Font.Name, 8, __reminder_btngo.Font.Style);
		    __reminder_btngo.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_btngo);
		    htControls.Add("__reminder_btngo", __reminder_btngo);
		    
		    //Controls for module __reminder_timgps
		    __reminder_timgps = new CEnhancedTimer(this);
		    __reminder_timgps.name = "__reminder_timgps";
		    __reminder_timgps.Enabled = false;
		    // Starts disabled with Interval 5000. Its handler is __reminder_timgps_tick.
		    __reminder_timgps.Interval = 5000;
		    __reminder_timgps.AddEvents();
		    htControls.Add("__reminder_timgps", __reminder_timgps);
		    
		    //Controls for module __reminder_label1
		    __reminder_label1 = new CEnhancedTextBox(this);
		    // Despite its name this is a multi-line CEnhancedTextBox at y = 0..35 showing a fixed
		    // caption. It uses the form background so it reads like a label.
		    __reminder_label1.name = "__reminder_label1";
		    __reminder_label1.Left = 5;
		    __reminder_label1.Top = 0;
		    __reminder_label1.Width = 230;
		    __reminder_label1.Height = 35;
		    __reminder_label1.Text = "Исходные точки маршрутов, к которым хотите возвращаться с голосовыми подсказками:";
		    __reminder_label1.BackColor = Color.FromArgb(-2302756);
		    __reminder_label1.ForeColor = Color.FromArgb(-16777216);
		    __reminder_label1.Enabled = true;
		    __reminder_label1.Visible = true;
		    __reminder_label1.Font = new Font(__reminder_label1.Font.Name, 8, __reminder_label1.Font.Style);
		    __reminder_label1.multiline = true;
		    __reminder_label1.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_label1);
		    htControls.Add("__reminder_label1", __reminder_label1);
		    
		    //Controls for module __reminder_lblstatus
		    __reminder_lblstatus = new CEnhancedLabel(this);
		    // Starts with a fixed status text, at y = 190..210, between the table ending at 185
		    // and the button row at 210.
		    __reminder_lblstatus.name = "__reminder_lblstatus";
		    __reminder_lblstatus.Left = 5;
		    __reminder_lblstatus.Top = 190;
		    __reminder_lblstatus.Width = 230;
		    __reminder_lblstatus.Height = 20;
		    __reminder_lblstatus.Text = "GPS пока не готов";
		    __reminder_lblstatus.BackColor = Color.FromArgb(-2302756);
		    __reminder_lblstatus.ForeColor = Color.FromArgb(-16777216);
		    __reminder_lblstatus.Enabled = true;
		    __reminder_lblstatus.Visible = true;
		    __reminder_lblstatus.Font = new Font(__reminder_lblstatus.Font.Name, 8, __reminder_lblstatus.Font.Style);
		    __reminder_frmreminder.Controls.Add(__reminder_lblstatus);
		    htControls.Add("__reminder_lblstatus", __reminder_lblstatus);
		    
		    //Controls for module __reminder_timer1
		    __reminder_timer1 = new CEnhancedTimer(this);
		    __reminder_timer1.name = "__reminder_timer1";
		    __reminder_timer1.Enabled = false;
		    // The smallest Interval in this method, 30. Like every timer here it stays idle until
		    // enabled, and its handler is __reminder_timer1_tick.
		    __reminder_timer1.Interval = 30;
		    __reminder_timer1.AddEvents();
		    htControls.Add("__reminder_timer1", __reminder_timer1);
		    
		    //Controls for module __reminder_pnledit
		    __reminder_pnledit = new CEnhancedPanel(this);
		    // A hidden panel, 100 by 20, holding txtedit and btnaccept. Its rectangle, x =
		    // 45..145, y = 140..160, lies inside the table's 5..235 by 85..185, so when shown it
		    // sits over the table. It is added to the form before the table; in a standard Windows
		    // Forms collection, earlier children are higher in z-order.
		    __reminder_pnledit.name = "__reminder_pnledit";
		    __reminder_pnledit.Left = 45;
		    __reminder_pnledit.Top = 140;
		    __reminder_pnledit.Width = 100;
		    __reminder_pnledit.Height = 20;
		    __reminder_pnledit.BackColor = Color.FromArgb(-1);
		    __reminder_pnledit.Enabled = true;
		    __reminder_pnledit.Visible = false;
		    __reminder_pnledit.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_pnledit);
		    htControls.Add("__reminder_pnledit", __reminder_pnledit);
		    
		    //Controls for module __reminder_timer2
		    __reminder_timer2 = new CEnhancedTimer(this);
		    __reminder_timer2.name = "__reminder_timer2";
		    __reminder_timer2.Enabled = false;
		    // Disabled at start with Interval 500.
		    __reminder_timer2.Interval = 500;
		    __reminder_timer2.AddEvents();
		    htControls.Add("__reminder_timer2", __reminder_timer2);
		    
		    //Controls for module __reminder_btnaccept
		    __reminder_btnaccept = new CEnhancedImageButton(this);
		    // Its coordinates are relative to pnledit: x = 75..100 puts it right after txtedit's
		    // 0..75, so the two fill the panel's width.
		    __reminder_btnaccept.name = "__reminder_btnaccept";
		    __reminder_btnaccept.Left = 75;
		    __reminder_btnaccept.Top = 0;
		    __reminder_btnaccept.Width = 25;
		    __reminder_btnaccept.Height = 20;
		    __reminder_btnaccept.Text = "OK";
		    __reminder_btnaccept.BackColor = Color.FromArgb(-2830136);
		    // Shares the distinct text colour used by __main_lblmsg.
		    __reminder_btnaccept.ForeColor = Color.FromArgb(-65536);
		    __reminder_btnaccept.imageMode = "cCenterImage"; 
		    __reminder_btnaccept.Transparent = true;
		    __reminder_btnaccept.Enabled = true;
		    __reminder_btnaccept.Visible = true;
		    __reminder_btnaccept.Font = new Font(__reminder_btnaccept.Font.Name, 8, __reminder_btnaccept.Font.Style);
		    __reminder_btnaccept.AddEvents();
		    // Added to the panel's Controls, not the form's, so it moves and hides together with
		    // pnledit.
		    __reminder_pnledit.Controls.Add(__reminder_btnaccept);
		    htControls.Add("__reminder_btnaccept", __reminder_btnaccept);
		    
		    //Controls for module __reminder_txtedit
		    __reminder_txtedit = new CEnhancedTextBox(this);
		    // 19 pixels high inside the 20-pixel panel. Key presses go to
		    // __reminder_txtedit_keypress through del1.
		    __reminder_txtedit.name = "__reminder_txtedit";
		    __reminder_txtedit.Left = 0;
		    __reminder_txtedit.Top = 0;
		    __reminder_txtedit.Width = 75;
		    __reminder_txtedit.Height = 19;
		    __reminder_txtedit.Text = "";
		    __reminder_txtedit.BackColor = Color.FromArgb(-1);
		    __reminder_txtedit.ForeColor = Color.FromArgb(-16777216);
		    __reminder_txtedit.Enabled = true;
		    __reminder_txtedit.Visible = true;
		    __reminder_txtedit.Font = new Font(__reminder_txtedit.Font.Name, 8, __reminder_txtedit.Font.Style);
		    __reminder_txtedit.multiline = false;
		    __reminder_txtedit.AddEvents();
		    __reminder_pnledit.Controls.Add(__reminder_txtedit);
		    htControls.Add("__reminder_txtedit", __reminder_txtedit);
		    
		    //Controls for module __reminder_btndel
		    __reminder_btndel = new CEnhancedButton(this);
		    __reminder_btndel.name = "__reminder_btndel";
		    __reminder_btndel.Left = 5;
		    __reminder_btndel.Top = 230;
		    __reminder_btndel.Width = 110;
		    // Height 15 leaves the band 245..265 below it to the point combo.
		    __reminder_btndel.Height = 15;
		    __reminder_btndel.Text = "Удалить точку";
		    __reminder_btndel.BackColor = Color.FromArgb(-2830136);
		    __reminder_btndel.ForeColor = Color.FromArgb(-16777216);
		    __reminder_btndel.Enabled = true;
		    __reminder_btndel.Visible = true;
		    __reminder_btndel.Font = new Font(__reminder_btndel.Font.Name, 8, __reminder_btndel.Font.Style);
		    __reminder_btndel.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_btndel);
		    htControls.Add("__reminder_btndel", __reminder_btndel);
		    
		    //Controls for module __reminder_tblreminder
		    __reminder_tblreminder = new CEnhancedTable(this,"__reminder_tblreminder");
		    // The point table. Like the export table it receives its key in the constructor and
		    // uses propColor for its background.
		    __reminder_tblreminder.name = "__reminder_tblreminder";
		    __reminder_tblreminder.Left = 5;
		    // The table starts at y = 85, below the description boxes at 38 and 60.
		    __reminder_tblreminder.Top = 85;
		    __reminder_tblreminder.Width = 230;
		    // Top 85 plus Height 100 ends at y = 185, just above the status label at 190.
		    __reminder_tblreminder.Height = 100;
		    __reminder_tblreminder.Text = "";
		    __reminder_tblreminder.propColor = Color.FromArgb(-657931);
		    __reminder_tblreminder.ForeColor = Color.FromArgb(-16777216);
		    __reminder_tblreminder.Enabled = true;
		    __reminder_tblreminder.Visible = true;
		    __reminder_tblreminder.Font = new Font(__reminder_tblreminder.Font.Name, 8, __reminder_tblreminder.Font.Style);
		    __reminder_tblreminder.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_tblreminder);
		    htControls.Add("__reminder_tblreminder", __reminder_tblreminder);
		    
		    //Controls for module __reminder_cboshowpoi
		    __reminder_cboshowpoi = new CEnhancedCombo(this);
		    // The combo box at y = 245..265 under btndel. Its selection change goes to the only
		    // del2 handler in htSubs.
		    __reminder_cboshowpoi.name = "__reminder_cboshowpoi";
		    __reminder_cboshowpoi.Left = 5;
		    __reminder_cboshowpoi.Top = 245;
		    __reminder_cboshowpoi.Width = 110;
		    __reminder_cboshowpoi.Height = 20;
		    __reminder_cboshowpoi.Text = "";
		    __reminder_cboshowpoi.BackColor = Color.FromArgb(-1);
		    __reminder_cboshowpoi.ForeColor = Color.FromArgb(-16777216);
		    __reminder_cboshowpoi.Enabled = true;
		    __reminder_cboshowpoi.Visible = true;
		    __reminder_cboshowpoi.Font = new Font(__reminder_cboshowpoi.Font.Name, 8, __reminder_cboshowpoi.Font.Style);
		    
		    //Combo items
		    __reminder_cboshowpoi.Items.Add("КАРТА GOOGLE");
		    // Items are added in a fixed order, so the first text is at index 0, this one at 1 and
		    // the last at 2. Code that acts on the selected index depends on this order.
		    __reminder_cboshowpoi.Items.Add("Выбранная точка");
		    __reminder_cboshowpoi.Items.Add("Где я ?");
		    __reminder_frmreminder.Controls.Add(__reminder_cboshowpoi);
		    htControls.Add("__reminder_cboshowpoi", __reminder_cboshowpoi);
		    
		    // Unlike every other control, AddEvents runs here after the three items, Controls.Add
		    // and htControls.Add. Whatever it attaches is therefore attached only once the items
		    // already exist.
		    __reminder_cboshowpoi.AddEvents();
		    
		    //Controls for module __reminder_txtremindtext
		    __reminder_txtremindtext = new CEnhancedTextBox(this);
		    // A single-line field at x = 100..235, y = 60..80, on the same row as its caption
		    // label3.
		    __reminder_txtremindtext.name = "__reminder_txtremindtext";
		    __reminder_txtremindtext.Left = 100;
		    __reminder_txtremindtext.Top = 60;
		    __reminder_txtremindtext.Width = 135;
		    __reminder_txtremindtext.Height = 20;
		    __reminder_txtremindtext.Text = "";
		    __reminder_txtremindtext.BackColor = Color.FromArgb(-1);
		    __reminder_txtremindtext.ForeColor = Color.FromArgb(-16777216);
		    __reminder_txtremindtext.Enabled = true;
		    __reminder_txtremindtext.Visible = true;
		    __reminder_txtremindtext.Font = new Font(__reminder_txtremindtext.Font.Name, 8, __reminder_txtremindtext.Font.Style);
		    __reminder_txtremindtext.multiline = false;
		    __reminder_txtremindtext.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_txtremindtext);
		    htControls.Add("__reminder_txtremindtext", __reminder_txtremindtext);
		    
		    //Controls for module __reminder_txtdesc
		    __reminder_txtdesc = new CEnhancedTextBox(this);
		    // At y = 38..58, two pixels above its caption label2 at 40. Together with
		    // txtremindtext it fills the band between the caption box and the table.
		    __reminder_txtdesc.name = "__reminder_txtdesc";
		    __reminder_txtdesc.Left = 100;
		    __reminder_txtdesc.Top = 38;
		    __reminder_txtdesc.Width = 135;
		    __reminder_txtdesc.Height = 20;
		    __reminder_txtdesc.Text = "";
		    __reminder_txtdesc.BackColor = Color.FromArgb(-1);
		    __reminder_txtdesc.ForeColor = Color.FromArgb(-16777216);
		    __reminder_txtdesc.Enabled = true;
		    __reminder_txtdesc.Visible = true;
		    __reminder_txtdesc.Font = new Font(__reminder_txtdesc.Font.Name, 8, __reminder_txtdesc.Font.Style);
		    __reminder_txtdesc.multiline = false;
		    __reminder_txtdesc.AddEvents();
		    __reminder_frmreminder.Controls.Add(__reminder_txtdesc);
		    htControls.Add("__reminder_txtdesc", __reminder_txtdesc);
		    
		    //Controls for module __reminder_label3
		    __reminder_label3 = new CEnhancedLabel(this);
		    __reminder_label3.name = "__reminder_label3";
		    __reminder_label3.Left = 5;
		    __reminder_label3.Top = 60;
		    __reminder_label3.Width = 90;
		    __reminder_label3.Height = 20;
		    __reminder_label3.Text = "Доп. описание:";
		    __reminder_label3.BackColor = Color.FromArgb(-2302756);
		    __reminder_label3.ForeColor = Color.FromArgb(-16777216);
		    __reminder_label3.Enabled = true;
		    __reminder_label3.Visible = true;
		    __reminder_label3.Font = new Font(__reminder_label3.Font.Name, 8, __reminder_label3.Font.Style);
		    __reminder_frmreminder.Controls.Add(__reminder_label3);
		    htControls.Add("__reminder_label3", __reminder_label3);
		    
		    //Controls for module __reminder_label2
		    __reminder_label2 = new CEnhancedLabel(this);
		    __reminder_label2.name = "__reminder_label2";
		    __reminder_label2.Left = 5;
		    __reminder_label2.Top = 40;
		    __reminder_label2.Width = 100;
		    __reminder_label2.Height = 20;
		    __reminder_label2.Text = "Описание точки:";
		    __reminder_label2.BackColor = Color.FromArgb(-2302756);
		    __reminder_label2.ForeColor = Color.FromArgb(-16777216);
		    __reminder_label2.Enabled = true;
		    __reminder_label2.Visible = true;
		    __reminder_label2.Font = new Font(__reminder_label2.Font.Name, 8, __reminder_label2.Font.Style);
		    __reminder_frmreminder.Controls.Add(__reminder_label2);
		    htControls.Add("__reminder_label2", __reminder_label2);
		    
		    //Controls for module __reminder_mnuinterval
		    __reminder_mnuinterval = new CEnhancedMenu(this);
		    // A top-level menu on the reminder form with two children, mnuinterval0 and
		    // mnuinterval1. Both start unchecked, and each has its own click handler.
		    __reminder_mnuinterval.name = "__reminder_mnuinterval";
		    __reminder_mnuinterval.Text = "Проверка";
		    __reminder_mnuinterval.Enabled = true;
		    __reminder_mnuinterval.Checked = false;
		    __reminder_mnuinterval.AddToObject("__reminder_frmreminder");
		    __reminder_mnuinterval.AddEvents(); 
		    htControls.Add("__reminder_mnuinterval", __reminder_mnuinterval);
		    
		    //Controls for module __reminder_mnuinterval0
		    __reminder_mnuinterval0 = new CEnhancedMenu(this);
		    __reminder_mnuinterval0.name = "__reminder_mnuinterval0";
		    __reminder_mnuinterval0.Text = "Выключена";
		    __reminder_mnuinterval0.Enabled = true;
		    __reminder_mnuinterval0.Checked = false;
		    __reminder_mnuinterval0.AddToObject("__reminder_mnuinterval");
		    __reminder_mnuinterval0.AddEvents(); 
		    htControls.Add("__reminder_mnuinterval0", __reminder_mnuinterval0);
		    
		    //Controls for module __reminder_mnuinterval1
		    __reminder_mnuinterval1 = new CEnhancedMenu(this);
		    __reminder_mnuinterval1.name = "__reminder_mnuinterval1";
		    // The caption gives a fixed 10-second interval. Nothing in this method ties it to a
		    // timer's Interval value.
		    __reminder_mnuinterval1.Text = "Каждые 10 секунд";
		    __reminder_mnuinterval1.Enabled = true;
		    __reminder_mnuinterval1.Checked = false;
		    __reminder_mnuinterval1.AddToObject("__reminder_mnuinterval");
		    __reminder_mnuinterval1.AddEvents(); 
		    htControls.Add("__reminder_mnuinterval1", __reminder_mnuinterval1);
		}
	}
}
