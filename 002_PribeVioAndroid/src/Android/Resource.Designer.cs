#pragma warning disable 1591

namespace PribeVio 
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource 
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::ZXing.Mobile.Resource.Id.contentFrame = global::PribeVio.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::PribeVio.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::PribeVio.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int fadeLogoIn = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int fadeLogoOut = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int scan_demo_animation = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int sildeOutLeft = 2130968579;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Array
		{
			
			public const int duration_spinner = 2131361793;
			
			public const int instruction_spinner = 2131361794;
			
			public const int result_spinner = 2131361795;
			
			public const int search_type = 2131361792;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010002
			public const int backgroundColor = 2130771970;
			
			// aapt resource value: 0x7f010001
			public const int penColor = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int penSize = 2130771968;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			public const int isDeviceLarge = 2131230721;
			
			public const int isDeviceTall = 2131230720;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public class Color
		{
			
			public const int background_holo_light = 2131099650;
			
			public const int penRoyalBlue = 2131099648;
			
			public const int white = 2131099649;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			public const int pen_size = 2131165184;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int actionbar_background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int alert = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int arrow_down_float = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int batt_level = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int batt_level_empty = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int batt_level_low = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int bg2015 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int checked_box_icon = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int drawer_exit = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int drawer_incomplete = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int drawer_info = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int drawer_pull = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int drawer_search = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int drawer_settings = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int drawer_sync = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int gradient_hr = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int hi_res_logo = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int hi_res_logo_black = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int home_icon = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int ic_ab_down_holo_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int ic_ab_forward_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int ic_application_icon = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int ic_button = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int ic_button_default = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int ic_button_focus = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int ic_button_pressed = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int ic_child = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int ic_clear_search_api_holo_light = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int ic_drawer = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int ic_image_icon = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int ic_input_add = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int ic_input_delete = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int ic_logo = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int IC_logon_BG = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int IC_logon_BG_land = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int ic_menu_action_overflow = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int ic_menu_attachment = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int ic_menu_barcode = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int ic_menu_comments = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int ic_menu_edit = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int ic_menu_filter = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int ic_menu_location = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ic_menu_rfid = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int ic_menu_save = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int ic_menu_signature = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ic_menu_switch = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int ic_menu_sync = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int ic_menu_wifi = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int ic_notification = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int ic_parent = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int ic_parentchild = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int ic_search = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int ic_selectable = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int ic_selectable_clear = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int ic_selectable_default = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int ic_selectable_default_clear = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int ic_selectable_drawer = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int ic_selectable_drawerdefault = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int ic_selectable_focus = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int ic_selectable_pressed = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int ic_signature = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int ic_splash_720 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int icon_battery = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int icon_batterycharging = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int icon_batteryempty = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int img_not_available = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int light_pink_bg = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int light_yellow_bg = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int monospaced_symbols_numbers = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int phone = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int power_slope = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int progress_bar1 = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int progress_wheel = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int radial_gradient_background = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int rfid_icon = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int scan_demo_1 = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int scan_demo_11 = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int scan_demo_12 = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int scan_demo_13 = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int scan_demo_14 = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int scan_demo_15 = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int scan_demo_16 = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int scan_demo_17 = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int scan_demo_18 = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int scan_demo_19 = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int scan_demo_20 = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int scan_demo_21 = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int scan_demo_5 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int sig_placeholder = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int tab_background = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int thumb = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int vertical_gradient_background = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int white_bg_bottom_radius = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int white_bg_corners_radius = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int white_bg_top_radius = 2130837599;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			public const int ActionBarMenu_BulkUti = 2131559039;
			
			public const int ActionBarMenu_ClearBulk = 2131559040;
			
			public const int ActionBarMenu_CreateAsset = 2131559035;
			
			public const int ActionBarMenu_CreateMultiAsset = 2131559036;
			
			public const int ActionBarMenu_RemoveBulkChips = 2131559041;
			
			public const int ActionBarMenu_ResetSearch = 2131559037;
			
			public const int ActionBarMenu_SelectAll = 2131559066;
			
			public const int ActionBarMenu_SelectNone = 2131559067;
			
			public const int ActionBarMenu_ViewBulk = 2131559038;
			
			public const int ActionBar_Barcode = 2131559021;
			
			public const int ActionBar_Filter = 2131559033;
			
			public const int ActionBar_FormAttachments = 2131559059;
			
			public const int ActionBar_Menu = 2131559034;
			
			public const int ActionBar_Sync = 2131559068;
			
			public const int ActionBar_ViewDiagram = 2131559058;
			
			public const int ActionBar_addAttachment = 2131559063;
			
			public const int ActionBar_edit = 2131559064;
			
			public const int HomeLayout_btnLogin = 2131558832;
			
			public const int HomeLayout_label_ScannerState = 2131558825;
			
			public const int HomeLayout_pnlState = 2131558824;
			
			public const int HomeLayout_textScannerState = 2131558826;
			
			public const int ImageViewerLayout2_image1 = 2131558740;
			
			public const int ImageViewerLayout2_image2 = 2131558741;
			
			public const int ImageViewerLayout_image = 2131558739;
			
			public const int ItemAttributeListItemLayout_txtAttributeData = 2131558524;
			
			public const int ItemAttributeListItemLayout_txtAttributeDescription = 2131558523;
			
			public const int ItemCompletedWorkListItemLayout_imgAlert = 2131558587;
			
			public const int ItemCompletedWorkListItemLayout_txtAlert = 2131558588;
			
			public const int ItemCompletedWorkListItemLayout_txtChipped = 2131558589;
			
			public const int ItemCompletedWorkListItemLayout_txtDate = 2131558583;
			
			public const int ItemCompletedWorkListItemLayout_txtDescription = 2131558585;
			
			public const int ItemCompletedWorkListItemLayout_txtPerformedBy = 2131558586;
			
			public const int ItemCompletedWorkListItemLayout_txtResults = 2131558584;
			
			public const int ItemDetailLayout_fragmentContainer = 2131558517;
			
			public const int ItemSearchResultsListLayout_txtAssetNumber = 2131558743;
			
			public const int ItemSearchResultsListLayout_txtCategory = 2131558744;
			
			public const int ItemSearchResultsListLayout_txtDescription = 2131558745;
			
			public const int ItemSearchResultsListLayout_txtLocation = 2131558746;
			
			public const int ItemSearchResultsListLayout_txtOwner = 2131558747;
			
			public const int ListItem_2Column_textView1 = 2131558782;
			
			public const int ListItem_2Column_textView2 = 2131558783;
			
			public const int LogonLayout_btnLogon = 2131558788;
			
			public const int LogonLayout_txtClientUID = 2131558787;
			
			public const int LogonLayout_txtPassword = 2131558786;
			
			public const int LogonLayout_txtUsername = 2131558785;
			
			public const int SyncProgressLayout_button_sync = 2131558988;
			
			public const int SyncProgressLayout_label_SyncStatus = 2131558990;
			
			public const int SyncProgressLayout_linearLayout1 = 2131558987;
			
			public const int SyncProgressLayout_linearLayout2 = 2131558989;
			
			public const int SyncProgressLayout_listView1 = 2131558992;
			
			public const int SyncProgressLayout_text_SyncStatus = 2131558991;
			
			public const int TEstDBLayout_ItemsFoundinDB2 = 2131559008;
			
			public const int TestDBLayout_ItemsFoundInDB3 = 2131559013;
			
			public const int TestDBLayout_ItemsFoundInDB4 = 2131559014;
			
			public const int TestDBLayout_ItemsInDB1 = 2131559007;
			
			public const int TestDB_textView1 = 2131559003;
			
			public const int actionbar_progress_wheel = 2131559018;
			
			public const int animated_home = 2131558827;
			
			public const int asset_details_menu = 2131559022;
			
			public const int batchscanner_actions = 2131559042;
			
			public const int boldText = 2131558704;
			
			public const int btnBack = 2131558920;
			
			public const int btnCancel = 2131558915;
			
			public const int btnClear = 2131558913;
			
			public const int btnContinue = 2131558931;
			
			public const int btnFlash = 2131558638;
			
			public const int btnForward = 2131558921;
			
			public const int btnSave = 2131558916;
			
			public const int btn_action = 2131558776;
			
			public const int btn_add = 2131558671;
			
			public const int btn_addAttachments = 2131558472;
			
			public const int btn_add_children = 2131558571;
			
			public const int btn_addchipid = 2131558419;
			
			public const int btn_additional_action = 2131558409;
			
			public const int btn_attach_picture = 2131558405;
			
			public const int btn_calcnextcertdate = 2131558492;
			
			public const int btn_calcnextinspdate = 2131558512;
			
			public const int btn_cancel = 2131558407;
			
			public const int btn_categories = 2131558753;
			
			public const int btn_category = 2131558428;
			
			public const int btn_changelog = 2131558403;
			
			public const int btn_clear = 2131558708;
			
			public const int btn_clear_chip = 2131558819;
			
			public const int btn_clear_custrefnum = 2131558845;
			
			public const int btn_clear_refnum = 2131558842;
			
			public const int btn_completedworkfrom = 2131558768;
			
			public const int btn_completedworkto = 2131558769;
			
			public const int btn_continue = 2131558653;
			
			public const int btn_creationdatefrom = 2131558763;
			
			public const int btn_creationdateto = 2131558764;
			
			public const int btn_delete = 2131558625;
			
			public const int btn_done = 2131558710;
			
			public const int btn_expirydate = 2131558452;
			
			public const int btn_inservicedate = 2131558449;
			
			public const int btn_inservicefrom = 2131558770;
			
			public const int btn_inserviceto = 2131558771;
			
			public const int btn_lastcertdate = 2131558488;
			
			public const int btn_lastinspdate = 2131558508;
			
			public const int btn_ln = 2131558726;
			
			public const int btn_lo = 2131558724;
			
			public const int btn_location = 2131558443;
			
			public const int btn_locations = 2131558682;
			
			public const int btn_move = 2131558615;
			
			public const int btn_newlocationparent = 2131558702;
			
			public const int btn_nextcertdate = 2131558491;
			
			public const int btn_nextinspdate = 2131558511;
			
			public const int btn_outofservicedate = 2131558455;
			
			public const int btn_outofservicefrom = 2131558772;
			
			public const int btn_outofserviceto = 2131558773;
			
			public const int btn_reset_tutorials = 2131558908;
			
			public const int btn_restore_default_settings = 2131558907;
			
			public const int btn_save = 2131558408;
			
			public const int btn_scan = 2131558572;
			
			public const int btn_scrap = 2131558616;
			
			public const int btn_search = 2131558606;
			
			public const int btn_select = 2131558614;
			
			public const int btn_select_customers = 2131558933;
			
			public const int btn_sync_history = 2131558941;
			
			public const int btn_use_selected = 2131558684;
			
			public const int btn_uti = 2131558617;
			
			public const int bulk_actions = 2131559052;
			
			public const int button = 2131558731;
			
			public const int buttonBottom = 2131558707;
			
			public const int buttonMiddle = 2131558706;
			
			public const int buttonTop = 2131558705;
			
			public const int cbx_autostart_sync = 2131558937;
			
			public const int cbx_enableBtDirectConnect = 2131558876;
			
			public const int cbx_enable_lowbandwidth = 2131558940;
			
			public const int cbx_enable_notification = 2131558938;
			
			public const int cbx_use_wifi_only = 2131558872;
			
			public const int cell1 = 2131558995;
			
			public const int cell2 = 2131558996;
			
			public const int changelocation_button_cancel = 2131558678;
			
			public const int changelocation_button_save = 2131558677;
			
			public const int changelocation_spinner_location = 2131558676;
			
			public const int changelocation_textview_assetnumber = 2131558673;
			
			public const int changelocation_textview_label_chooselocation = 2131558675;
			
			public const int changelocation_textview_location = 2131558674;
			
			public const int chbox_asset_highlighting = 2131558848;
			
			public const int chbox_asset_toolbar = 2131558866;
			
			public const int chbox_copyAssetnumber = 2131558889;
			
			public const int chbox_disable_gps_prompts = 2131558895;
			
			public const int chbox_hide_tutorials = 2131558870;
			
			public const int chbox_inservice_update_preference = 2131558884;
			
			public const int chbox_offlinemode = 2131558880;
			
			public const int chbox_prompt_inservice_update = 2131558886;
			
			public const int chbox_show_dates_in_search = 2131558854;
			
			public const int chbox_skip_scan_screen = 2131558862;
			
			public const int chbox_update_gps_on_scan = 2131558893;
			
			public const int chbox_use_long_location = 2131558858;
			
			public const int chbx_displaymode = 2131558905;
			
			public const int chbx_enablejackreader = 2131558901;
			
			public const int chbx_fillformaftercreate = 2131558516;
			
			public const int chbx_includesubcategories = 2131558755;
			
			public const int chbx_includesubkits = 2131558761;
			
			public const int chbx_includesublocation = 2131558757;
			
			public const int chbx_inspected_to_top = 2131558650;
			
			public const int chbx_inspection_formatting = 2131558648;
			
			public const int chbx_periodic_cert_reqd = 2131558550;
			
			public const int chbx_periodic_insp_reqd = 2131558560;
			
			public const int chbx_requiresperiodiccert = 2131558476;
			
			public const int chbx_requiresperiodicinsp = 2131558496;
			
			public const int chbx_unassigned_formatting = 2131558642;
			
			public const int chbx_unassigned_on_top = 2131558644;
			
			public const int chbx_warn_on_assigned = 2131558652;
			
			public const int chbx_warn_on_not_inspected = 2131558646;
			
			public const int chbx_warn_on_unassigned = 2131558640;
			
			public const int checkbox = 2131558718;
			
			public const int checkbox1 = 2131558623;
			
			public const int chip_scan_actions = 2131559054;
			
			public const int clientUid = 2131558930;
			
			public const int comboBox1 = 2131558779;
			
			public const int contentFrame = 2131559016;
			
			public const int content_frame = 2131558823;
			
			public const int customer_ckbx = 2131558716;
			
			public const int customer_selection_actions = 2131559056;
			
			public const int customer_txtview = 2131558715;
			
			public const int customers_btn_cancel = 2131558909;
			
			public const int customers_btn_save = 2131558910;
			
			public const int customers_listview = 2131558912;
			
			public const int datePicker1 = 2131558709;
			
			public const int dialogButtonNo = 2131558714;
			
			public const int dialogButtonOK = 2131558717;
			
			public const int dialogButtonYes = 2131558713;
			
			public const int drawer_layout = 2131558590;
			
			public const int edtxt_cert_interval = 2131558555;
			
			public const int edtxt_green_insp_days = 2131558851;
			
			public const int edtxt_insp_interval = 2131558565;
			
			public const int edtxt_last_cert_date = 2131558552;
			
			public const int edtxt_last_cert_status = 2131558554;
			
			public const int edtxt_last_insp_date = 2131558562;
			
			public const int edtxt_last_insp_status = 2131558564;
			
			public const int edtxt_lastcustrefnum = 2131558846;
			
			public const int edtxt_lastrefnum = 2131558843;
			
			public const int edtxt_ln = 2131558727;
			
			public const int edtxt_lo = 2131558725;
			
			public const int edtxt_next_cert_date = 2131558557;
			
			public const int edtxt_next_insp_date = 2131558567;
			
			public const int edtxt_result = 2131558728;
			
			public const int edtxt_searchCustomers = 2131558911;
			
			public const int fileDescription = 2131559002;
			
			public const int fill_form_actions = 2131559060;
			
			public const int icon = 2131558723;
			
			public const int imageButton = 2131558780;
			
			public const int imageView1 = 2131558626;
			
			public const int img_alert = 2131558734;
			
			public const int img_asset_image = 2131558592;
			
			public const int img_attachment = 2131558775;
			
			public const int img_button = 2131558730;
			
			public const int img_edit_chips = 2131558778;
			
			public const int img_reader_battery = 2131558660;
			
			public const int img_relationship_icon = 2131558620;
			
			public const int input = 2131558712;
			
			public const int input2 = 2131558781;
			
			public const int item_change_location = 2131559019;
			
			public const int item_edit_asset = 2131559020;
			
			public const int item_edit_form = 2131559055;
			
			public const int label = 2131558774;
			
			public const int layoutImage = 2131558591;
			
			public const int layout_add_children = 2131558569;
			
			public const int layout_asset_toolbar = 2131558612;
			
			public const int layout_directBtConnect = 2131558874;
			
			public const int layout_labels = 2131558664;
			
			public const int layout_power = 2131558661;
			
			public const int lbl_additionalFiles = 2131558983;
			
			public const int lbl_alert = 2131558580;
			
			public const int lbl_asset_counter = 2131558655;
			
			public const int lbl_assetdescription = 2131558749;
			
			public const int lbl_assetdetails = 2131558415;
			
			public const int lbl_assetnumber = 2131558421;
			
			public const int lbl_assignedto = 2131558457;
			
			public const int lbl_attachments = 2131558470;
			
			public const int lbl_attributes = 2131558466;
			
			public const int lbl_blank_attachments = 2131558471;
			
			public const int lbl_blank_attributes = 2131558467;
			
			public const int lbl_btConnect = 2131558875;
			
			public const int lbl_category = 2131558427;
			
			public const int lbl_categorydata = 2131558967;
			
			public const int lbl_certRefNum = 2131558815;
			
			public const int lbl_certinterval = 2131558481;
			
			public const int lbl_certintervalunits = 2131558484;
			
			public const int lbl_certstatus = 2131558478;
			
			public const int lbl_chipid = 2131558417;
			
			public const int lbl_chipped = 2131558581;
			
			public const int lbl_chooselocation = 2131558681;
			
			public const int lbl_chooseowner = 2131558679;
			
			public const int lbl_clientdata = 2131558955;
			
			public const int lbl_comments = 2131558817;
			
			public const int lbl_completedDate = 2131558802;
			
			public const int lbl_completed_date = 2131558574;
			
			public const int lbl_completeddate = 2131558736;
			
			public const int lbl_completedwork = 2131558765;
			
			public const int lbl_contacts = 2131558835;
			
			public const int lbl_copyAssetnumber = 2131558888;
			
			public const int lbl_createdby = 2131558542;
			
			public const int lbl_creationdate = 2131558762;
			
			public const int lbl_custRefNum = 2131558813;
			
			public const int lbl_custrefnum = 2131558688;
			
			public const int lbl_description = 2131558436;
			
			public const int lbl_displaymode = 2131558904;
			
			public const int lbl_employee = 2131558796;
			
			public const int lbl_enablejackreader = 2131558900;
			
			public const int lbl_enteredByEmployee = 2131558798;
			
			public const int lbl_expirydate = 2131558451;
			
			public const int lbl_fillFormAfterAsset = 2131558897;
			
			public const int lbl_fillformcheckbox = 2131558515;
			
			public const int lbl_fillformoption = 2131558514;
			
			public const int lbl_generateWorkOrder = 2131558804;
			
			public const int lbl_get_latest_ops = 2131558934;
			
			public const int lbl_gps = 2131558460;
			
			public const int lbl_gpsOnScan = 2131558892;
			
			public const int lbl_header = 2131558834;
			
			public const int lbl_highlight_insp = 2131558847;
			
			public const int lbl_hint_assetform = 2131558898;
			
			public const int lbl_hint_assetstoolbar = 2131558867;
			
			public const int lbl_hint_btconnect = 2131558877;
			
			public const int lbl_hint_copyAssetnumber = 2131558890;
			
			public const int lbl_hint_data = 2131558873;
			
			public const int lbl_hint_displaymode = 2131558906;
			
			public const int lbl_hint_enablejackreader = 2131558902;
			
			public const int lbl_hint_gpsonscan = 2131558894;
			
			public const int lbl_hint_greeninspections = 2131558849;
			
			public const int lbl_hint_inservicedate = 2131558885;
			
			public const int lbl_hint_nfcscreen = 2131558863;
			
			public const int lbl_hint_offlinemode = 2131558881;
			
			public const int lbl_hint_show_dates_in_search = 2131558855;
			
			public const int lbl_hint_use_long_location = 2131558859;
			
			public const int lbl_img_assetnumber = 2131558593;
			
			public const int lbl_img_category = 2131558595;
			
			public const int lbl_img_description = 2131558597;
			
			public const int lbl_includesubcategories = 2131558754;
			
			public const int lbl_includesubkits = 2131558760;
			
			public const int lbl_includesublocations = 2131558756;
			
			public const int lbl_inserviceDateDefault = 2131558883;
			
			public const int lbl_inservicedate = 2131558448;
			
			public const int lbl_insp_instruction = 2131558691;
			
			public const int lbl_insp_result = 2131558693;
			
			public const int lbl_inspectedLocation = 2131558800;
			
			public const int lbl_inspectedOwner = 2131558794;
			
			public const int lbl_inspected_to_top = 2131558649;
			
			public const int lbl_inspectionInstruction = 2131558808;
			
			public const int lbl_inspectionResult = 2131558806;
			
			public const int lbl_inspection_formatting = 2131558647;
			
			public const int lbl_inspinterval = 2131558501;
			
			public const int lbl_inspintervalunits = 2131558504;
			
			public const int lbl_inspstatus = 2131558498;
			
			public const int lbl_itemcount = 2131558820;
			
			public const int lbl_itemdata = 2131558959;
			
			public const int lbl_kit = 2131558463;
			
			public const int lbl_lastcertdate = 2131558487;
			
			public const int lbl_lastcustrefnum = 2131558844;
			
			public const int lbl_lastinspdate = 2131558507;
			
			public const int lbl_lastrefnum = 2131558841;
			
			public const int lbl_location = 2131558442;
			
			public const int lbl_locationdata = 2131558963;
			
			public const int lbl_lowbandwith = 2131558939;
			
			public const int lbl_masterFormAlias = 2131558792;
			
			public const int lbl_masterformalias = 2131558737;
			
			public const int lbl_model = 2131558430;
			
			public const int lbl_modified_date = 2131558519;
			
			public const int lbl_name = 2131558697;
			
			public const int lbl_newlocationdetails = 2131558696;
			
			public const int lbl_newlocationparent = 2131558701;
			
			public const int lbl_nextcertdate = 2131558490;
			
			public const int lbl_nextcertdue = 2131558609;
			
			public const int lbl_nextinspdate = 2131558510;
			
			public const int lbl_nextinspdue = 2131558610;
			
			public const int lbl_notes = 2131558699;
			
			public const int lbl_offlinemode = 2131558879;
			
			public const int lbl_operationDescription = 2131558790;
			
			public const int lbl_operationdata = 2131558971;
			
			public const int lbl_opresultdata = 2131558979;
			
			public const int lbl_opsonitemsdata = 2131558975;
			
			public const int lbl_origfilename = 2131558518;
			
			public const int lbl_outofservicedate = 2131558454;
			
			public const int lbl_owner = 2131558439;
			
			public const int lbl_parent = 2131558546;
			
			public const int lbl_performed_by = 2131558578;
			
			public const int lbl_periodiccert = 2131558474;
			
			public const int lbl_periodicinsp = 2131558494;
			
			public const int lbl_power = 2131558662;
			
			public const int lbl_prefills = 2131558433;
			
			public const int lbl_quantity = 2131558837;
			
			public const int lbl_readerID = 2131558810;
			
			public const int lbl_reader_battery = 2131558659;
			
			public const int lbl_reads = 2131558665;
			
			public const int lbl_refNum = 2131558811;
			
			public const int lbl_refnum = 2131558686;
			
			public const int lbl_requiresperiodiccert = 2131558475;
			
			public const int lbl_requiresperiodicinsp = 2131558495;
			
			public const int lbl_result = 2131558575;
			
			public const int lbl_selectedAssetsCount = 2131558668;
			
			public const int lbl_serialnum = 2131558527;
			
			public const int lbl_serialnumber = 2131558424;
			
			public const int lbl_status = 2131558445;
			
			public const int lbl_sync_status = 2131558946;
			
			public const int lbl_totalBytesRetrieved = 2131558985;
			
			public const int lbl_unassigned_formatting = 2131558641;
			
			public const int lbl_unassigned_on_top = 2131558643;
			
			public const int lbl_updated_date = 2131558993;
			
			public const int lbl_upload = 2131558948;
			
			public const int lbl_use_long_location = 2131558857;
			
			public const int lbl_warn_on_assigned = 2131558651;
			
			public const int lbl_warn_on_not_inspected = 2131558645;
			
			public const int lbl_warn_on_unassigned = 2131558639;
			
			public const int lbl_wifi_only = 2131558871;
			
			public const int lbl_workorderid = 2131558751;
			
			public const int left_drawer = 2131558603;
			
			public const int leftview = 2131558633;
			
			public const int linearLayout1 = 2131558630;
			
			public const int linearLayout2 = 2131558636;
			
			public const int linearlayout = 2131558619;
			
			public const int linearlayout1 = 2131558748;
			
			public const int linearlayout_additionalFiles = 2131558982;
			
			public const int linearlayout_asset_toolbar = 2131558864;
			
			public const int linearlayout_assetdetails = 2131558414;
			
			public const int linearlayout_assetnumber = 2131558420;
			
			public const int linearlayout_assetstatus = 2131558444;
			
			public const int linearlayout_assignedto = 2131558456;
			
			public const int linearlayout_attachments = 2131558404;
			
			public const int linearlayout_attachmentssection = 2131558469;
			
			public const int linearlayout_attributes = 2131558468;
			
			public const int linearlayout_attributessection = 2131558465;
			
			public const int linearlayout_category = 2131558426;
			
			public const int linearlayout_categorydata = 2131558966;
			
			public const int linearlayout_certinterval = 2131558480;
			
			public const int linearlayout_certintervalunits = 2131558483;
			
			public const int linearlayout_certstatus = 2131558477;
			
			public const int linearlayout_chipid = 2131558416;
			
			public const int linearlayout_clientdata = 2131558954;
			
			public const int linearlayout_copy_assetnumber = 2131558887;
			
			public const int linearlayout_description = 2131558435;
			
			public const int linearlayout_displaymode = 2131558903;
			
			public const int linearlayout_download_section = 2131558953;
			
			public const int linearlayout_enablejackreader = 2131558899;
			
			public const int linearlayout_expirydate = 2131558450;
			
			public const int linearlayout_fillformafterassetcreate = 2131558896;
			
			public const int linearlayout_fillformoption = 2131558513;
			
			public const int linearlayout_gps = 2131558459;
			
			public const int linearlayout_hide_tips = 2131558868;
			
			public const int linearlayout_inservicedate = 2131558447;
			
			public const int linearlayout_inspinterval = 2131558500;
			
			public const int linearlayout_inspintervalunits = 2131558503;
			
			public const int linearlayout_inspstatus = 2131558497;
			
			public const int linearlayout_itemdata = 2131558958;
			
			public const int linearlayout_kit = 2131558462;
			
			public const int linearlayout_lastcertdate = 2131558486;
			
			public const int linearlayout_lastinspdate = 2131558506;
			
			public const int linearlayout_location = 2131558441;
			
			public const int linearlayout_locationdata = 2131558962;
			
			public const int linearlayout_main = 2131558944;
			
			public const int linearlayout_model = 2131558429;
			
			public const int linearlayout_nextcertdate = 2131558489;
			
			public const int linearlayout_nextinspdate = 2131558509;
			
			public const int linearlayout_offlinemode = 2131558878;
			
			public const int linearlayout_operationdata = 2131558970;
			
			public const int linearlayout_opresultdata = 2131558978;
			
			public const int linearlayout_opsonitemdata = 2131558974;
			
			public const int linearlayout_outofservicedate = 2131558453;
			
			public const int linearlayout_owner = 2131558438;
			
			public const int linearlayout_periodiccert = 2131558473;
			
			public const int linearlayout_periodicinsp = 2131558493;
			
			public const int linearlayout_prefills = 2131558432;
			
			public const int linearlayout_progress = 2131558942;
			
			public const int linearlayout_serialnumber = 2131558423;
			
			public const int linearlayout_set_inservice_date = 2131558882;
			
			public const int linearlayout_show_dates_in_search = 2131558852;
			
			public const int linearlayout_skip_scan_screen = 2131558860;
			
			public const int linearlayout_status = 2131558945;
			
			public const int linearlayout_update_gps_on_scan = 2131558891;
			
			public const int linearlayout_use_long_location = 2131558856;
			
			public const int linearlayout_viewport = 2131558632;
			
			public const int listview = 2131558672;
			
			public const int ll_dates = 2131558666;
			
			public const int ll_headerDates = 2131558608;
			
			public const int loginpanel = 2131558784;
			
			public const int lvDetails = 2131558695;
			
			public const int lv_ItemSearchResults = 2131558742;
			
			public const int lv_assets = 2131558618;
			
			public const int lv_attachments = 2131558520;
			
			public const int lv_attributes = 2131558525;
			
			public const int lv_children = 2131558573;
			
			public const int lv_chipid = 2131558406;
			
			public const int lv_chips = 2131558683;
			
			public const int lv_completed_work = 2131558582;
			
			public const int lv_deviceList = 2131558719;
			
			public const int lv_forms_in_progress = 2131558738;
			
			public const int lv_listview1 = 2131558611;
			
			public const int lv_multiassetitems = 2131558822;
			
			public const int lv_results = 2131558840;
			
			public const int lv_tag_grid_view = 2131558667;
			
			public const int lv_top_panel = 2131558654;
			
			public const int mnuBatchMode = 2131559053;
			
			public const int mnuBulkMove = 2131559043;
			
			public const int mnuBulkScrap = 2131559045;
			
			public const int mnuBulkTransfer = 2131559046;
			
			public const int mnuBulkUti = 2131559044;
			
			public const int mnuChangeLocation = 2131559026;
			
			public const int mnuChangeOwner = 2131559029;
			
			public const int mnuClearList = 2131559051;
			
			public const int mnuConnect = 2131559047;
			
			public const int mnuDisconnect = 2131559048;
			
			public const int mnuEditItem = 2131559030;
			
			public const int mnuExportDb = 2131559072;
			
			public const int mnuFillForm = 2131559024;
			
			public const int mnuFormInProgress = 2131559025;
			
			public const int mnuLoadHistorical = 2131559062;
			
			public const int mnuManageBt = 2131559032;
			
			public const int mnuPassAll = 2131559061;
			
			public const int mnuPerformSync = 2131559073;
			
			public const int mnuRecordUTI = 2131559027;
			
			public const int mnuRefreshAll = 2131559071;
			
			public const int mnuReorder = 2131559031;
			
			public const int mnuScrap = 2131559028;
			
			public const int mnuSetAssetImage = 2131559023;
			
			public const int mnuSettings = 2131559049;
			
			public const int mnuSingleScan = 2131559050;
			
			public const int mnuUnselectAll = 2131559057;
			
			public const int mnuViewErrorLog = 2131559070;
			
			public const int node_layout = 2131558729;
			
			public const int option = 2131558789;
			
			public const int origFileName = 2131559001;
			
			public const int pager = 2131559015;
			
			public const int pg_reader_battery = 2131558658;
			
			public const int pnl_enable_nfc_instruction = 2131558828;
			
			public const int progressBar1 = 2131558917;
			
			public const int progressLabel = 2131558943;
			
			public const int progressWheel = 2131559017;
			
			public const int progressbar_categorydata = 2131558969;
			
			public const int progressbar_clientdata = 2131558957;
			
			public const int progressbar_itemdata = 2131558961;
			
			public const int progressbar_locationdata = 2131558965;
			
			public const int progressbar_operationdata = 2131558973;
			
			public const int progressbar_opresultdata = 2131558981;
			
			public const int progressbar_opsonitemsdata = 2131558977;
			
			public const int progressbar_singleFile = 2131558984;
			
			public const int progressbar_totalFiles = 2131558986;
			
			public const int progressbar_upload = 2131558952;
			
			public const int progressbar_upload_data = 2131558951;
			
			public const int rdbtn_cert = 2131558766;
			
			public const int rdbtn_insp = 2131558767;
			
			public const int rightview = 2131558635;
			
			public const int rl_reader_battery = 2131558657;
			
			public const int rowAssetNumber = 2131558599;
			
			public const int rowCategory = 2131558600;
			
			public const int rowDescription = 2131558601;
			
			public const int rowSerialNumber = 2131558602;
			
			public const int row_parent = 2131558545;
			
			public const int scannerView = 2131558629;
			
			public const int scrollview = 2131558413;
			
			public const int searchLayout = 2131558604;
			
			public const int settings_cbx_get_latest_ops = 2131558935;
			
			public const int settings_cbx_get_my_inventory = 2131558936;
			
			public const int signatureview1 = 2131558914;
			
			public const int sk_outputpower = 2131558663;
			
			public const int spinner_kit = 2131558759;
			
			public const int spinner_owner = 2131558680;
			
			public const int spinner_status = 2131558758;
			
			public const int spn_assignedto = 2131558458;
			
			public const int spn_certintervalunits = 2131558485;
			
			public const int spn_certstatus = 2131558479;
			
			public const int spn_contacts = 2131558836;
			
			public const int spn_inspintervalunits = 2131558505;
			
			public const int spn_inspstatus = 2131558499;
			
			public const int spn_kit = 2131558464;
			
			public const int spn_model = 2131558431;
			
			public const int spn_ownedby = 2131558440;
			
			public const int spn_prefills = 2131558434;
			
			public const int spn_status = 2131558446;
			
			public const int subform_icon = 2131558925;
			
			public const int sula_btn_accept = 2131558928;
			
			public const int sula_btn_decline = 2131558927;
			
			public const int sula_txt = 2131558926;
			
			public const int switchView = 2131559065;
			
			public const int sync_manager_actions = 2131559069;
			
			public const int tableLayout1 = 2131559004;
			
			public const int tableRow1 = 2131559005;
			
			public const int tableRow2 = 2131559009;
			
			public const int tableRow3 = 2131559011;
			
			public const int tblRowDates = 2131558624;
			
			public const int tblrow_additional_info = 2131558579;
			
			public const int tblrow_description = 2131558576;
			
			public const int tblrow_performedby = 2131558577;
			
			public const int tblrow_private = 2131558622;
			
			public const int text = 2131558703;
			
			public const int text1 = 2131558722;
			
			public const int textView1 = 2131558631;
			
			public const int textView10 = 2131559006;
			
			public const int textView11 = 2131559010;
			
			public const int textView2 = 2131558634;
			
			public const int textView3 = 2131558637;
			
			public const int textbox3 = 2131559012;
			
			public const int textview1 = 2131558918;
			
			public const int timePicker1 = 2131558711;
			
			public const int txtComment = 2131558999;
			
			public const int txtData = 2131558998;
			
			public const int txtDescription = 2131558628;
			
			public const int txtLoading = 2131559000;
			
			public const int txtOrigFileName = 2131558627;
			
			public const int txtOutput = 2131558932;
			
			public const int txt_additional_text = 2131558411;
			
			public const int txt_additional_text_2 = 2131558412;
			
			public const int txt_alert = 2131558735;
			
			public const int txt_asset_counter = 2131558656;
			
			public const int txt_asset_toolbar = 2131558865;
			
			public const int txt_assetdescription = 2131558750;
			
			public const int txt_assetnumber = 2131558422;
			
			public const int txt_assignedto = 2131558532;
			
			public const int txt_category = 2131558526;
			
			public const int txt_categorydata = 2131558968;
			
			public const int txt_certRefNum = 2131558816;
			
			public const int txt_cert_interval = 2131558482;
			
			public const int txt_children_count = 2131558568;
			
			public const int txt_chipid = 2131558529;
			
			public const int txt_chipids = 2131558418;
			
			public const int txt_chips = 2131558777;
			
			public const int txt_clientdata = 2131558956;
			
			public const int txt_clientuid = 2131558833;
			
			public const int txt_comments = 2131558818;
			
			public const int txt_completedDate = 2131558803;
			
			public const int txt_completed_date = 2131558690;
			
			public const int txt_completeddate = 2131558732;
			
			public const int txt_createdby = 2131558543;
			
			public const int txt_custRefNum = 2131558814;
			
			public const int txt_custrefnum = 2131558689;
			
			public const int txt_days_green_insp = 2131558850;
			
			public const int txt_description = 2131558437;
			
			public const int txt_deviceId = 2131558721;
			
			public const int txt_deviceName = 2131558720;
			
			public const int txt_employee = 2131558797;
			
			public const int txt_enteredByEmployee = 2131558799;
			
			public const int txt_expirydate = 2131558541;
			
			public const int txt_filtersettings = 2131558607;
			
			public const int txt_generateWorkOrder = 2131558805;
			
			public const int txt_gps = 2131558461;
			
			public const int txt_hide_tutorials = 2131558869;
			
			public const int txt_img_assetnumber = 2131558594;
			
			public const int txt_img_category = 2131558596;
			
			public const int txt_img_description = 2131558598;
			
			public const int txt_input = 2131558670;
			
			public const int txt_inservicedate = 2131558539;
			
			public const int txt_insp_instruction = 2131558692;
			
			public const int txt_insp_interval = 2131558502;
			
			public const int txt_insp_result = 2131558694;
			
			public const int txt_inspectedLocation = 2131558801;
			
			public const int txt_inspectedOwner = 2131558795;
			
			public const int txt_inspectionInstruction = 2131558809;
			
			public const int txt_inspectionResult = 2131558807;
			
			public const int txt_itemcount = 2131558821;
			
			public const int txt_itemdata = 2131558960;
			
			public const int txt_last_cert_date = 2131558551;
			
			public const int txt_last_cert_status = 2131558553;
			
			public const int txt_last_insp_date = 2131558561;
			
			public const int txt_last_insp_status = 2131558563;
			
			public const int txt_lastcertdate = 2131558536;
			
			public const int txt_lastcertresult = 2131558537;
			
			public const int txt_lastinspdate = 2131558533;
			
			public const int txt_lastinspresult = 2131558534;
			
			public const int txt_listEntriesCount = 2131558669;
			
			public const int txt_location = 2131558531;
			
			public const int txt_locationdata = 2131558964;
			
			public const int txt_masterFormAlias = 2131558793;
			
			public const int txt_masterformalias = 2131558733;
			
			public const int txt_modified_Date = 2131558522;
			
			public const int txt_name = 2131558698;
			
			public const int txt_next_cert_date = 2131558556;
			
			public const int txt_next_insp_date = 2131558566;
			
			public const int txt_nextcertdate = 2131558538;
			
			public const int txt_nextinspdate = 2131558535;
			
			public const int txt_notes = 2131558700;
			
			public const int txt_operationDescription = 2131558791;
			
			public const int txt_operationdata = 2131558972;
			
			public const int txt_opresultdata = 2131558980;
			
			public const int txt_opsonitemsdata = 2131558976;
			
			public const int txt_origfilename = 2131558521;
			
			public const int txt_outofservicedate = 2131558540;
			
			public const int txt_owner = 2131558530;
			
			public const int txt_parent = 2131558547;
			
			public const int txt_performed_by = 2131558685;
			
			public const int txt_periodic_cert_header = 2131558548;
			
			public const int txt_periodic_cert_reqd = 2131558549;
			
			public const int txt_periodic_insp_header = 2131558558;
			
			public const int txt_periodic_insp_reqd = 2131558559;
			
			public const int txt_quantity = 2131558838;
			
			public const int txt_readerID = 2131558401;
			
			public const int txt_reads = 2131558997;
			
			public const int txt_refNum = 2131558812;
			
			public const int txt_refnum = 2131558687;
			
			public const int txt_results_count = 2131558839;
			
			public const int txt_search = 2131558605;
			
			public const int txt_search_children = 2131558570;
			
			public const int txt_selectedAssetsCount = 2131558613;
			
			public const int txt_serialnum = 2131558528;
			
			public const int txt_serialnumber = 2131558425;
			
			public const int txt_show_dates_in_search = 2131558853;
			
			public const int txt_skip_scan_screen = 2131558861;
			
			public const int txt_status = 2131558544;
			
			public const int txt_step_one = 2131558829;
			
			public const int txt_step_three = 2131558831;
			
			public const int txt_step_two = 2131558830;
			
			public const int txt_subformdescription = 2131558922;
			
			public const int txt_subformresult = 2131558924;
			
			public const int txt_subformtype = 2131558923;
			
			public const int txt_sync_status = 2131558947;
			
			public const int txt_upload = 2131558949;
			
			public const int txt_upload_filecount = 2131558950;
			
			public const int txt_usage = 2131558402;
			
			public const int txt_uti_flag = 2131558621;
			
			public const int txt_version = 2131558400;
			
			public const int txt_workorderid = 2131558752;
			
			public const int updated_date = 2131558994;
			
			public const int userId = 2131558929;
			
			public const int viewAnimator1 = 2131558410;
			
			public const int webView1 = 2131558919;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int about = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int add_attachment_layout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int asset_edit_chipid = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int asset_edit_create = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int asset_overview = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int asset_overview_attachment = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int asset_overview_attachment_list_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int asset_overview_attribute_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int asset_overview_attributes = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int asset_overview_basic = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int asset_overview_certinsp = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int asset_overview_childasset = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int asset_overview_completed_work = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int asset_overview_completed_work_list_item = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int asset_overview_details = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int assets = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int assets_list_item_regular = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int assets_list_item_with_button = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int attachment_thumbnail = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int barcode_overlay = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int batch_scanner_config = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int bulk_bluetooth = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int bulk_select = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int change_location = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int change_owner = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int chipid = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int choose_asset = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int completed_form = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int create_location = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int custom3buttonDialog = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int custom_datepicker = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int custom_datetimepicker = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int custom_spinner_item_layout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int CustomEditTextDialog = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int customers_list_item = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int CustomOkDialog = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int customSpinnerItemDropdown = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int customSpinnerItemText = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int CustomYesNoDialog = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int CustomYesNoDialogWithCheckbox = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int deviceDialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int deviceListItem = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int drawer_list_item = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int elongation = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int expandable_item = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int fill_form_select_operation = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int form_attachments = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int form_in_progress_list_item = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int forms_in_progress = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int ImageViewerLayout = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ImageViewerLayout2 = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int inputview = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int ItemSearchResultsListLayout = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int layout1 = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int linearlayout = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int linearlayout_save_cancel = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int list_item_button = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int list_item_checkbox = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int list_item_chipid = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int list_item_chipid_layout = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int list_item_combobox_layout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int list_item_edittext = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int list_item_edittext_with_button = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int list_item_edittext_with_imagebutton = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int list_item_numeric = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int list_item_section_header = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int list_item_signature_with_imagebutton = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int list_item_spinner = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int list_item_unit_picker = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int ListItem_2Column = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int logon = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int long_click_popup_layout = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int long_click_popup_option = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int manageBtDialog = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int master_op_form = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int multiasset_create = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int multiasset_item = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int navdrawer_layout = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int nfc_scanner = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int phone = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int RefreshLayout = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int reorder = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int searchbox_with_listview = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int searchfilter = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int settings = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int settings_customers = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int signatureDialog = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int splash = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int splash2 = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int splashdialog = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int sub_form_list_item = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int sula = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int support = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int sync_manager = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int sync_progress = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int sync_progress_old = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int tables_base = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int tables_rowlayout = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int tagListItem_normal = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int tagListItem_unassigned = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int taskListItem = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int test_layout = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int TestDBLayout = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int tutorialdialog = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int viewpager_layout = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int zxingscanneractivitylayout = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int zxingscannerfragmentlayout = 2130903146;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			public const int actionbar_progress_wheel = 2131492864;
			
			public const int asset_details_menu = 2131492865;
			
			public const int assets_actions = 2131492866;
			
			public const int barcode_icon = 2131492867;
			
			public const int batchscanner_actions = 2131492868;
			
			public const int bulk_actions = 2131492869;
			
			public const int chip_scan_actions = 2131492870;
			
			public const int completed_work_menu = 2131492871;
			
			public const int customer_selection_actions = 2131492872;
			
			public const int fill_form_actions = 2131492873;
			
			public const int form_attachments_actions = 2131492874;
			
			public const int master_form_actions = 2131492875;
			
			public const int select_ops_actions = 2131492876;
			
			public const int settings_customers = 2131492877;
			
			public const int sync_manager_actions = 2131492878;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class Raw
		{
			
			public const int asset_scanned = 2131034112;
			
			public const int rick_astley = 2131034113;
			
			public const int unassignedTagScan = 2131034114;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public class String
		{
			
			public const int application_name = 2131296280;
			
			public const int assetnumber = 2131296291;
			
			public const int btn_accept = 2131296260;
			
			public const int btn_cancel = 2131296257;
			
			public const int btn_clear = 2131296258;
			
			public const int btn_decline = 2131296259;
			
			public const int btn_perform_sync = 2131296267;
			
			public const int btn_reset_tutorials = 2131296286;
			
			public const int btn_restore_default_settings = 2131296274;
			
			public const int btn_save = 2131296256;
			
			public const int btn_select_cust = 2131296266;
			
			public const int btn_view_history = 2131296284;
			
			public const int built_for_platform = 2131296281;
			
			public const int category = 2131296292;
			
			public const int description = 2131296293;
			
			public const int drawer_close = 2131296262;
			
			public const int drawer_open = 2131296261;
			
			public const int lbl_adhoc_items = 2131296279;
			
			public const int lbl_adhoc_op_results = 2131296278;
			
			public const int lbl_asset_highlighting = 2131296270;
			
			public const int lbl_autostart_sync = 2131296275;
			
			public const int lbl_disable_gps_prompts = 2131296289;
			
			public const int lbl_enableBtDirectConnect = 2131296290;
			
			public const int lbl_enable_notification = 2131296276;
			
			public const int lbl_fill_form_after_asset_create = 2131296287;
			
			public const int lbl_get_latest_ops = 2131296268;
			
			public const int lbl_get_my_inventory = 2131296269;
			
			public const int lbl_hide_tutorials = 2131296285;
			
			public const int lbl_inservice_update_preference = 2131296283;
			
			public const int lbl_lastcustrefnum = 2131296273;
			
			public const int lbl_lastrefnum = 2131296272;
			
			public const int lbl_prompt_inservice_update = 2131296282;
			
			public const int lbl_skip_scan_screen = 2131296271;
			
			public const int lbl_update_gps_on_scan = 2131296288;
			
			public const int lbl_use_wifi_only = 2131296277;
			
			public const int location = 2131296294;
			
			public const int nextCertDate = 2131296296;
			
			public const int nextInspDate = 2131296297;
			
			public const int owner = 2131296295;
			
			public const int step_one = 2131296263;
			
			public const int step_three = 2131296265;
			
			public const int step_two = 2131296264;
			
			public const int sula_text = 2131296298;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			public const int App_EditTextStyle = 2131427337;
			
			public const int App_SectionHeader = 2131427336;
			
			public const int App_Theme = 2131427335;
			
			public const int CustomActionBarTheme = 2131427331;
			
			public const int MyActionBar = 2131427334;
			
			public const int Theme_FullScreen = 2131427330;
			
			public const int Theme_Phone = 2131427328;
			
			public const int Theme_Splash = 2131427329;
			
			public const int header_textview = 2131427339;
			
			public const int ic_button = 2131427332;
			
			public const int ic_dialogbtn = 2131427333;
			
			public const int spinnerDropDownItemStyle = 2131427338;
			
			public const int taggridrow_inspected = 2131427342;
			
			public const int taggridrow_normal = 2131427340;
			
			public const int taggridrow_unassigned = 2131427341;
			
			public const int taggridrow_uninspected = 2131427343;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			
			public static int[] signature = new int[] {
					2130771968,
					2130771969,
					2130771970};
			// aapt resource value: 2
			public const int signature_backgroundColor = 2;
			
			// aapt resource value: 1
			public const int signature_penColor = 1;
			
			// aapt resource value: 0
			public const int signature_penSize = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
