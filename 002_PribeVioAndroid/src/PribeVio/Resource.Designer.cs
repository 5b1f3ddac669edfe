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
			
			// aapt resource value: 0x7f040004
			public const int bottom_up = 2130968580;
			
			// aapt resource value: 0x7f040000
			public const int fadeLogoIn = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int fadeLogoOut = 2130968577;
			
			// aapt resource value: 0x7f040005
			public const int outtop = 2130968581;
			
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
			
			// aapt resource value: 0x7f060003
			public const int signaturebox_backgorund = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int signaturebox_pen = 2131099652;
			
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
			
			// aapt resource value: 0x7f070001
			public const int signaturebox_width = 2131165185;
			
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
			
			// aapt resource value: 0x7f020060
			public const int activeRowBackground = 2130837600;
			
			// aapt resource value: 0x7f020001
			public const int alert = 2130837505;
			
			// aapt resource value: 0x7f020061
			public const int arrow_down = 2130837601;
			
			// aapt resource value: 0x7f020002
			public const int arrow_down_float = 2130837506;
			
			// aapt resource value: 0x7f020062
			public const int arrow_down_large = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int arrow_right = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int arrow_up = 2130837604;
			
			// aapt resource value: 0x7f020003
			public const int batt_level = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int batt_level_empty = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int batt_level_low = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int bg2015 = 2130837510;
			
			// aapt resource value: 0x7f020065
			public const int blank_signature = 2130837605;
			
			// aapt resource value: 0x7f020007
			public const int checked_box_icon = 2130837511;
			
			// aapt resource value: 0x7f020066
			public const int darkgray = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int down_arrow_48 = 2130837607;
			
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
			
			// aapt resource value: 0x7f020068
			public const int dropdown_38 = 2130837608;
			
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
			
			// aapt resource value: 0x7f020069
			public const int ic_action_new = 2130837609;
			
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
			
			// aapt resource value: 0x7f02006a
			public const int ic_nav_about = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int ic_nav_assets = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int ic_nav_logout = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int ic_nav_saved = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int ic_nav_settings = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int ic_nav_sync = 2130837615;
			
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
			
			// aapt resource value: 0x7f020070
			public const int leaf_node_selected = 2130837616;
			
			// aapt resource value: 0x7f020043
			public const int light_pink_bg = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int light_yellow_bg = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int monospaced_symbols_numbers = 2130837573;
			
			// aapt resource value: 0x7f020071
			public const int nfcnum32 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int nfcsmall = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int nfcwaves = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int paperclip_256 = 2130837620;
			
			// aapt resource value: 0x7f020046
			public const int phone = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int power_slope = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int progress_bar1 = 2130837576;
			
			// aapt resource value: 0x7f020075
			public const int progress_in = 2130837621;
			
			// aapt resource value: 0x7f020049
			public const int progress_wheel = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int radial_gradient_background = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int rfid_icon = 2130837579;
			
			// aapt resource value: 0x7f020076
			public const int row = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int row_selected = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int saveAlpha = 2130837624;
			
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
			
			// aapt resource value: 0x7f020079
			public const int treeview_flat = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int upload = 2130837626;
			
			// aapt resource value: 0x7f02005c
			public const int vertical_gradient_background = 2130837596;
			
			// aapt resource value: 0x7f02007b
			public const int warning_small = 2130837627;
			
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
			
			// aapt resource value: 0x7f0d02a2
			public const int BULK_UTI = 2131559074;
			
			// aapt resource value: 0x7f0d02a3
			public const int BluetoothManagementDialog_Button_Connect = 2131559075;
			
			// aapt resource value: 0x7f0d02a4
			public const int BluetoothManagementDialog_Button_Disconnect = 2131559076;
			
			// aapt resource value: 0x7f0d02a5
			public const int BluetoothManagementDialog_Button_OK = 2131559077;
			
			// aapt resource value: 0x7f0d02a6
			public const int BluetoothManagementDialog_SeekBar_Power = 2131559078;
			
			// aapt resource value: 0x7f0d02a7
			public const int BluetoothManagementDialog_TextView_Info1 = 2131559079;
			
			// aapt resource value: 0x7f0d02a8
			public const int BluetoothManagementDialog_TextView_Info2 = 2131559080;
			
			// aapt resource value: 0x7f0d02a9
			public const int BluetoothManagementDialog_Textview_Power_Title = 2131559081;
			
			// aapt resource value: 0x7f0d02aa
			public const int DelInputBtn = 2131559082;
			
			// aapt resource value: 0x7f0d02ab
			public const int DeviceListDialog_ButtonScan = 2131559083;
			
			// aapt resource value: 0x7f0d02ac
			public const int DeviceListDialog_ListView = 2131559084;
			
			// aapt resource value: 0x7f0d02ad
			public const int DeviceListRow_TextViewAddress = 2131559085;
			
			// aapt resource value: 0x7f0d02ae
			public const int DeviceListRow_TextViewName = 2131559086;
			
			// aapt resource value: 0x7f0d02af
			public const int DialogMessage = 2131559087;
			
			public const int HomeLayout_btnLogin = 2131558832;
			
			public const int HomeLayout_label_ScannerState = 2131558825;
			
			public const int HomeLayout_pnlState = 2131558824;
			
			public const int HomeLayout_textScannerState = 2131558826;
			
			// aapt resource value: 0x7f0d02b0
			public const int HtmlDialog_BtnBack = 2131559088;
			
			// aapt resource value: 0x7f0d02b1
			public const int HtmlDialog_BtnForward = 2131559089;
			
			// aapt resource value: 0x7f0d02b2
			public const int HtmlDialog_ChbxAgree = 2131559090;
			
			// aapt resource value: 0x7f0d02b3
			public const int HtmlDialog_WebView = 2131559091;
			
			// aapt resource value: 0x7f0d02b4
			public const int ImageUTIOverlay = 2131559092;
			
			public const int ImageViewerLayout2_image1 = 2131558740;
			
			public const int ImageViewerLayout2_image2 = 2131558741;
			
			public const int ImageViewerLayout_image = 2131558739;
			
			// aapt resource value: 0x7f0d02b5
			public const int InputLayout = 2131559093;
			
			// aapt resource value: 0x7f0d02b6
			public const int InputValue = 2131559094;
			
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
			
			// aapt resource value: 0x7f0d02b7
			public const int MainActivity_TextView01 = 2131559095;
			
			// aapt resource value: 0x7f0d02b8
			public const int MenuId_ManageBtConnection = 2131559096;
			
			// aapt resource value: 0x7f0d02b9
			public const int Pager_AView = 2131559097;
			
			// aapt resource value: 0x7f0d02ba
			public const int ReportScreenShareBtn = 2131559098;
			
			public const int SyncProgressLayout_button_sync = 2131558988;
			
			public const int SyncProgressLayout_label_SyncStatus = 2131558990;
			
			public const int SyncProgressLayout_linearLayout1 = 2131558987;
			
			public const int SyncProgressLayout_linearLayout2 = 2131558989;
			
			public const int SyncProgressLayout_listView1 = 2131558992;
			
			public const int SyncProgressLayout_text_SyncStatus = 2131558991;
			
			public const int TEstDBLayout_ItemsFoundinDB2 = 2131559008;
			
			// aapt resource value: 0x7f0d02bb
			public const int TableRow_ParentID = 2131559099;
			
			public const int TestDBLayout_ItemsFoundInDB3 = 2131559013;
			
			public const int TestDBLayout_ItemsFoundInDB4 = 2131559014;
			
			public const int TestDBLayout_ItemsInDB1 = 2131559007;
			
			public const int TestDB_textView1 = 2131559003;
			
			public const int actionbar_progress_wheel = 2131559018;
			
			public const int animated_home = 2131558827;
			
			// aapt resource value: 0x7f0d02bc
			public const int asbSignature = 2131559100;
			
			// aapt resource value: 0x7f0d02bd
			public const int assetToolBarLinearLayout = 2131559101;
			
			public const int asset_details_menu = 2131559022;
			
			// aapt resource value: 0x7f0d02be
			public const int attachmentsLayout = 2131559102;
			
			// aapt resource value: 0x7f0d02bf
			public const int attachmentsSectionLayout = 2131559103;
			
			// aapt resource value: 0x7f0d02c0
			public const int attribsLayout = 2131559104;
			
			// aapt resource value: 0x7f0d02c1
			public const int attribsSectionLayout = 2131559105;
			
			// aapt resource value: 0x7f0d02c2
			public const int autoFillSerialNum_chbx = 2131559106;
			
			// aapt resource value: 0x7f0d02c3
			public const int barcodeScannerButton = 2131559107;
			
			// aapt resource value: 0x7f0d02c4
			public const int baseAssetLayout = 2131559108;
			
			// aapt resource value: 0x7f0d02c5
			public const int baseop = 2131559109;
			
			public const int batchscanner_actions = 2131559042;
			
			// aapt resource value: 0x7f0d02c6
			public const int bluetooth_menu = 2131559110;
			
			// aapt resource value: 0x7f0d02c7
			public const int bluetooth_reader_lbl = 2131559111;
			
			// aapt resource value: 0x7f0d02c8
			public const int bluetooth_settings = 2131559112;
			
			public const int boldText = 2131558704;
			
			// aapt resource value: 0x7f0d02c9
			public const int bottomtext = 2131559113;
			
			// aapt resource value: 0x7f0d02ca
			public const int btnAdd = 2131559114;
			
			// aapt resource value: 0x7f0d02cb
			public const int btnAddChildAsset = 2131559115;
			
			// aapt resource value: 0x7f0d02cc
			public const int btnAssetChildCancel = 2131559116;
			
			// aapt resource value: 0x7f0d02cd
			public const int btnAssetToolbarBtn1 = 2131559117;
			
			// aapt resource value: 0x7f0d02ce
			public const int btnAssetToolbarBtn2 = 2131559118;
			
			// aapt resource value: 0x7f0d02cf
			public const int btnAssetToolbarBtn3 = 2131559119;
			
			// aapt resource value: 0x7f0d02d0
			public const int btnAssetToolbarBtn4 = 2131559120;
			
			public const int btnBack = 2131558920;
			
			public const int btnCancel = 2131558915;
			
			// aapt resource value: 0x7f0d02d1
			public const int btnCancel_createEdit = 2131559121;
			
			public const int btnClear = 2131558913;
			
			// aapt resource value: 0x7f0d02d2
			public const int btnClearChip = 2131559122;
			
			public const int btnContinue = 2131558931;
			
			// aapt resource value: 0x7f0d02d3
			public const int btnDialogCancel = 2131559123;
			
			// aapt resource value: 0x7f0d02d4
			public const int btnDialogNo = 2131559124;
			
			// aapt resource value: 0x7f0d02d5
			public const int btnDialogNoOneButton = 2131559125;
			
			// aapt resource value: 0x7f0d02d6
			public const int btnDialogOK = 2131559126;
			
			// aapt resource value: 0x7f0d02d7
			public const int btnDialogYes = 2131559127;
			
			// aapt resource value: 0x7f0d02d8
			public const int btnDialogYesOneButton = 2131559128;
			
			// aapt resource value: 0x7f0d02d9
			public const int btnExpandTreeView = 2131559129;
			
			public const int btnFlash = 2131558638;
			
			public const int btnForward = 2131558921;
			
			// aapt resource value: 0x7f0d02da
			public const int btnLight = 2131559130;
			
			// aapt resource value: 0x7f0d02db
			public const int btnLocation = 2131559131;
			
			// aapt resource value: 0x7f0d02dc
			public const int btnLogin = 2131559132;
			
			// aapt resource value: 0x7f0d02dd
			public const int btnOk = 2131559133;
			
			// aapt resource value: 0x7f0d02de
			public const int btnParentLocationValue = 2131559134;
			
			// aapt resource value: 0x7f0d02df
			public const int btnRemove = 2131559135;
			
			// aapt resource value: 0x7f0d02e0
			public const int btnResetTutorials = 2131559136;
			
			// aapt resource value: 0x7f0d02e1
			public const int btnRestoreDefaultSettings = 2131559137;
			
			public const int btnSave = 2131558916;
			
			// aapt resource value: 0x7f0d02e2
			public const int btnSaveMore_createEdit = 2131559138;
			
			// aapt resource value: 0x7f0d02e3
			public const int btnSaveOrDone_createEdit = 2131559139;
			
			// aapt resource value: 0x7f0d02e4
			public const int btnScanChild = 2131559140;
			
			// aapt resource value: 0x7f0d02e5
			public const int btnSearch = 2131559141;
			
			// aapt resource value: 0x7f0d02e6
			public const int btnTipDialogOk = 2131559142;
			
			// aapt resource value: 0x7f0d02e7
			public const int btnTreeViewNode = 2131559143;
			
			// aapt resource value: 0x7f0d02e8
			public const int btnViewFiltersApply = 2131559144;
			
			// aapt resource value: 0x7f0d02e9
			public const int btn_Cancel = 2131559145;
			
			// aapt resource value: 0x7f0d02ea
			public const int btn_Clear = 2131559146;
			
			// aapt resource value: 0x7f0d02eb
			public const int btn_Save = 2131559147;
			
			public const int btn_action = 2131558776;
			
			// aapt resource value: 0x7f0d02ec
			public const int btn_activity_cancel = 2131559148;
			
			// aapt resource value: 0x7f0d02ed
			public const int btn_activity_ok = 2131559149;
			
			public const int btn_add = 2131558671;
			
			public const int btn_addAttachments = 2131558472;
			
			// aapt resource value: 0x7f0d02ee
			public const int btn_addChipId = 2131559150;
			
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
			
			// aapt resource value: 0x7f0d02ef
			public const int btn_dialog_no = 2131559151;
			
			// aapt resource value: 0x7f0d02f0
			public const int btn_dialog_ok = 2131559152;
			
			// aapt resource value: 0x7f0d02f1
			public const int btn_dialog_yes = 2131559153;
			
			public const int btn_done = 2131558710;
			
			// aapt resource value: 0x7f0d02f2
			public const int btn_expiryDate = 2131559154;
			
			public const int btn_expirydate = 2131558452;
			
			// aapt resource value: 0x7f0d02f3
			public const int btn_global_cancel = 2131559155;
			
			// aapt resource value: 0x7f0d02f4
			public const int btn_inServiceDate = 2131559156;
			
			public const int btn_inservicedate = 2131558449;
			
			public const int btn_inservicefrom = 2131558770;
			
			public const int btn_inserviceto = 2131558771;
			
			// aapt resource value: 0x7f0d02f5
			public const int btn_lastCertDate = 2131559157;
			
			// aapt resource value: 0x7f0d02f6
			public const int btn_lastInspDate = 2131559158;
			
			public const int btn_lastcertdate = 2131558488;
			
			public const int btn_lastinspdate = 2131558508;
			
			public const int btn_ln = 2131558726;
			
			public const int btn_lo = 2131558724;
			
			public const int btn_location = 2131558443;
			
			public const int btn_locations = 2131558682;
			
			// aapt resource value: 0x7f0d02f7
			public const int btn_logon_v2_not_registered = 2131559159;
			
			public const int btn_move = 2131558615;
			
			public const int btn_newlocationparent = 2131558702;
			
			// aapt resource value: 0x7f0d02f8
			public const int btn_nextCertDate = 2131559160;
			
			// aapt resource value: 0x7f0d02f9
			public const int btn_nextInspDate = 2131559161;
			
			public const int btn_nextcertdate = 2131558491;
			
			public const int btn_nextinspdate = 2131558511;
			
			// aapt resource value: 0x7f0d02fa
			public const int btn_outOfServiceDate = 2131559162;
			
			public const int btn_outofservicedate = 2131558455;
			
			public const int btn_outofservicefrom = 2131558772;
			
			public const int btn_outofserviceto = 2131558773;
			
			// aapt resource value: 0x7f0d02fb
			public const int btn_prefill_attribute = 2131559163;
			
			public const int btn_reset_tutorials = 2131558908;
			
			public const int btn_restore_default_settings = 2131558907;
			
			public const int btn_save = 2131558408;
			
			public const int btn_scan = 2131558572;
			
			public const int btn_scrap = 2131558616;
			
			public const int btn_search = 2131558606;
			
			public const int btn_select = 2131558614;
			
			public const int btn_select_customers = 2131558933;
			
			public const int btn_sync_history = 2131558941;
			
			// aapt resource value: 0x7f0d02fc
			public const int btn_text = 2131559164;
			
			public const int btn_use_selected = 2131558684;
			
			public const int btn_uti = 2131558617;
			
			// aapt resource value: 0x7f0d02fd
			public const int btn_view_update_notes = 2131559165;
			
			// aapt resource value: 0x7f0d02fe
			public const int btn_weirdCat = 2131559166;
			
			public const int bulk_actions = 2131559052;
			
			public const int button = 2131558731;
			
			public const int buttonBottom = 2131558707;
			
			public const int buttonMiddle = 2131558706;
			
			public const int buttonTop = 2131558705;
			
			// aapt resource value: 0x7f0d02ff
			public const int calcCertDueDate = 2131559167;
			
			// aapt resource value: 0x7f0d0300
			public const int calcInspDueDate = 2131559168;
			
			// aapt resource value: 0x7f0d0301
			public const int cam_plus = 2131559169;
			
			// aapt resource value: 0x7f0d0302
			public const int cbSync_DownloadLatestOpResults = 2131559170;
			
			// aapt resource value: 0x7f0d0303
			public const int cb_PeriodicCertRequired = 2131559171;
			
			// aapt resource value: 0x7f0d0304
			public const int cb_PeriodicInspectionRequired = 2131559172;
			
			// aapt resource value: 0x7f0d0305
			public const int cb_dialogresponse = 2131559173;
			
			public const int cbx_autostart_sync = 2131558937;
			
			public const int cbx_enableBtDirectConnect = 2131558876;
			
			public const int cbx_enable_lowbandwidth = 2131558940;
			
			public const int cbx_enable_notification = 2131558938;
			
			public const int cbx_use_wifi_only = 2131558872;
			
			public const int cell1 = 2131558995;
			
			public const int cell2 = 2131558996;
			
			// aapt resource value: 0x7f0d0306
			public const int certSectionLayout = 2131559174;
			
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
			
			// aapt resource value: 0x7f0d0307
			public const int chbxFillFormAfterSave = 2131559175;
			
			// aapt resource value: 0x7f0d0308
			public const int chbxRequirePeriodicCert = 2131559176;
			
			// aapt resource value: 0x7f0d0309
			public const int chbxRequirePeriodicInsp = 2131559177;
			
			// aapt resource value: 0x7f0d030a
			public const int chbx_assetToolbar = 2131559178;
			
			// aapt resource value: 0x7f0d030b
			public const int chbx_auto_sync = 2131559179;
			
			public const int chbx_displaymode = 2131558905;
			
			public const int chbx_enablejackreader = 2131558901;
			
			public const int chbx_fillformaftercreate = 2131558516;
			
			// aapt resource value: 0x7f0d030c
			public const int chbx_getLatestOpResults = 2131559180;
			
			// aapt resource value: 0x7f0d030d
			public const int chbx_getMyInventory = 2131559181;
			
			// aapt resource value: 0x7f0d030e
			public const int chbx_hideTips = 2131559182;
			
			// aapt resource value: 0x7f0d030f
			public const int chbx_ignoreGpsChecks = 2131559183;
			
			public const int chbx_includesubcategories = 2131558755;
			
			// aapt resource value: 0x7f0d0310
			public const int chbx_includesubcategoriesLabel = 2131559184;
			
			public const int chbx_includesubkits = 2131558761;
			
			// aapt resource value: 0x7f0d0311
			public const int chbx_includesubkitssLabel = 2131559185;
			
			public const int chbx_includesublocation = 2131558757;
			
			// aapt resource value: 0x7f0d0312
			public const int chbx_includesublocations = 2131559186;
			
			// aapt resource value: 0x7f0d0313
			public const int chbx_includesublocationsLabel = 2131559187;
			
			public const int chbx_inspected_to_top = 2131558650;
			
			public const int chbx_inspection_formatting = 2131558648;
			
			public const int chbx_periodic_cert_reqd = 2131558550;
			
			public const int chbx_periodic_insp_reqd = 2131558560;
			
			// aapt resource value: 0x7f0d0314
			public const int chbx_portraitModeEnable = 2131559188;
			
			// aapt resource value: 0x7f0d0315
			public const int chbx_prompt_setInService = 2131559189;
			
			public const int chbx_requiresperiodiccert = 2131558476;
			
			public const int chbx_requiresperiodicinsp = 2131558496;
			
			// aapt resource value: 0x7f0d0316
			public const int chbx_setInService = 2131559190;
			
			// aapt resource value: 0x7f0d0317
			public const int chbx_skip_scScreen = 2131559191;
			
			public const int chbx_unassigned_formatting = 2131558642;
			
			public const int chbx_unassigned_on_top = 2131558644;
			
			// aapt resource value: 0x7f0d0318
			public const int chbx_updateGpsOnScan = 2131559192;
			
			// aapt resource value: 0x7f0d0319
			public const int chbx_useWifiOnly = 2131559193;
			
			public const int chbx_warn_on_assigned = 2131558652;
			
			public const int chbx_warn_on_not_inspected = 2131558646;
			
			public const int chbx_warn_on_unassigned = 2131558640;
			
			// aapt resource value: 0x7f0d031a
			public const int checkBox = 2131559194;
			
			// aapt resource value: 0x7f0d031b
			public const int checkBox1 = 2131559195;
			
			public const int checkbox = 2131558718;
			
			public const int checkbox1 = 2131558623;
			
			// aapt resource value: 0x7f0d031c
			public const int childAssetCounter = 2131559196;
			
			// aapt resource value: 0x7f0d031d
			public const int child_removal_state_txtview = 2131559197;
			
			public const int chip_scan_actions = 2131559054;
			
			// aapt resource value: 0x7f0d031e
			public const int chkHTUpdateObject = 2131559198;
			
			// aapt resource value: 0x7f0d031f
			public const int chkHidePribeVioTipDialogs = 2131559199;
			
			public const int clientUid = 2131558930;
			
			// aapt resource value: 0x7f0d0320
			public const int col_Description = 2131559200;
			
			// aapt resource value: 0x7f0d0321
			public const int col_Location = 2131559201;
			
			// aapt resource value: 0x7f0d0322
			public const int col_Owner = 2131559202;
			
			// aapt resource value: 0x7f0d0323
			public const int col_TeamName = 2131559203;
			
			// aapt resource value: 0x7f0d0324
			public const int col_id = 2131559204;
			
			public const int comboBox1 = 2131558779;
			
			// aapt resource value: 0x7f0d0325
			public const int content = 2131559205;
			
			public const int contentFrame = 2131559016;
			
			public const int content_frame = 2131558823;
			
			// aapt resource value: 0x7f0d0326
			public const int contents_asset_number = 2131559206;
			
			// aapt resource value: 0x7f0d0327
			public const int contents_category = 2131559207;
			
			// aapt resource value: 0x7f0d0328
			public const int contents_description = 2131559208;
			
			// aapt resource value: 0x7f0d0329
			public const int create_asset = 2131559209;
			
			// aapt resource value: 0x7f0d032a
			public const int create_multi_asset = 2131559210;
			
			public const int customer_ckbx = 2131558716;
			
			public const int customer_selection_actions = 2131559056;
			
			public const int customer_txtview = 2131558715;
			
			public const int customers_btn_cancel = 2131558909;
			
			public const int customers_btn_save = 2131558910;
			
			public const int customers_listview = 2131558912;
			
			// aapt resource value: 0x7f0d032b
			public const int dataDisplay = 2131559211;
			
			// aapt resource value: 0x7f0d032c
			public const int date = 2131559212;
			
			public const int datePicker1 = 2131558709;
			
			// aapt resource value: 0x7f0d032d
			public const int default_fill_form_lbl = 2131559213;
			
			// aapt resource value: 0x7f0d032e
			public const int detailsSectionLayout = 2131559214;
			
			// aapt resource value: 0x7f0d032f
			public const int dg_notes_btn_cancel = 2131559215;
			
			// aapt resource value: 0x7f0d0330
			public const int dg_notes_btn_confirm = 2131559216;
			
			// aapt resource value: 0x7f0d0331
			public const int dg_notes_tv_message = 2131559217;
			
			public const int dialogButtonNo = 2131558714;
			
			public const int dialogButtonOK = 2131558717;
			
			public const int dialogButtonYes = 2131558713;
			
			// aapt resource value: 0x7f0d0332
			public const int dialogNo = 2131559218;
			
			// aapt resource value: 0x7f0d0333
			public const int dialogOptionText = 2131559219;
			
			// aapt resource value: 0x7f0d0334
			public const int dialogSelection = 2131559220;
			
			// aapt resource value: 0x7f0d0335
			public const int dialogYes = 2131559221;
			
			// aapt resource value: 0x7f0d0336
			public const int dialog_button_cmd_no = 2131559222;
			
			// aapt resource value: 0x7f0d0337
			public const int dialog_button_cmd_yes = 2131559223;
			
			// aapt resource value: 0x7f0d0338
			public const int dialog_msg = 2131559224;
			
			// aapt resource value: 0x7f0d0339
			public const int dialog_txt = 2131559225;
			
			// aapt resource value: 0x7f0d033a
			public const int directBtConnectChx = 2131559226;
			
			// aapt resource value: 0x7f0d033b
			public const int drawer = 2131559227;
			
			public const int drawer_layout = 2131558590;
			
			// aapt resource value: 0x7f0d033c
			public const int drawerlayout_pribevio = 2131559228;
			
			// aapt resource value: 0x7f0d033d
			public const int drop_owner = 2131559229;
			
			// aapt resource value: 0x7f0d033e
			public const int editText = 2131559230;
			
			// aapt resource value: 0x7f0d033f
			public const int edttxt_custrefnum = 2131559231;
			
			// aapt resource value: 0x7f0d0340
			public const int edttxt_refnum = 2131559232;
			
			// aapt resource value: 0x7f0d0341
			public const int edtxtClientUid = 2131559233;
			
			// aapt resource value: 0x7f0d0342
			public const int edtxtUserId = 2131559234;
			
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
			
			// aapt resource value: 0x7f0d0343
			public const int edtxt_numberDaysForGreenInsp = 2131559235;
			
			public const int edtxt_result = 2131558728;
			
			public const int edtxt_searchCustomers = 2131558911;
			
			// aapt resource value: 0x7f0d0344
			public const int elongation_act_btn_ln = 2131559236;
			
			// aapt resource value: 0x7f0d0345
			public const int elongation_act_btn_lo = 2131559237;
			
			// aapt resource value: 0x7f0d0346
			public const int elongation_act_edit_ln = 2131559238;
			
			// aapt resource value: 0x7f0d0347
			public const int elongation_act_edit_lo = 2131559239;
			
			// aapt resource value: 0x7f0d0348
			public const int elongation_act_edit_result = 2131559240;
			
			// aapt resource value: 0x7f0d0349
			public const int enablejackreader_chbx = 2131559241;
			
			// aapt resource value: 0x7f0d034a
			public const int etFilterSearch = 2131559242;
			
			// aapt resource value: 0x7f0d034b
			public const int et_comboBox = 2131559243;
			
			// aapt resource value: 0x7f0d034c
			public const int et_longText = 2131559244;
			
			public const int fileDescription = 2131559002;
			
			// aapt resource value: 0x7f0d034d
			public const int fillFormOptionLayout = 2131559245;
			
			public const int fill_form_actions = 2131559060;
			
			// aapt resource value: 0x7f0d034e
			public const int fillformaftercreate_chbx = 2131559246;
			
			// aapt resource value: 0x7f0d034f
			public const int filter = 2131559247;
			
			// aapt resource value: 0x7f0d0350
			public const int frm_criteria_picture_and_picture_info = 2131559248;
			
			// aapt resource value: 0x7f0d0351
			public const int go_to_pick = 2131559249;
			
			// aapt resource value: 0x7f0d0352
			public const int gps_coordinates = 2131559250;
			
			// aapt resource value: 0x7f0d0353
			public const int highlight_assets_chx = 2131559251;
			
			// aapt resource value: 0x7f0d0354
			public const int ic_tag_view_pager = 2131559252;
			
			// aapt resource value: 0x7f0d0355
			public const int ic_template_drawerLayout = 2131559253;
			
			// aapt resource value: 0x7f0d0356
			public const int ic_template_drawerList = 2131559254;
			
			public const int icon = 2131558723;
			
			// aapt resource value: 0x7f0d0357
			public const int icp_lbl_10 = 2131559255;
			
			// aapt resource value: 0x7f0d0358
			public const int icp_lbl_11 = 2131559256;
			
			// aapt resource value: 0x7f0d0359
			public const int icp_lbl_12 = 2131559257;
			
			// aapt resource value: 0x7f0d035a
			public const int icp_lbl_2 = 2131559258;
			
			// aapt resource value: 0x7f0d035b
			public const int icp_lbl_3 = 2131559259;
			
			// aapt resource value: 0x7f0d035c
			public const int icp_lbl_4 = 2131559260;
			
			// aapt resource value: 0x7f0d035d
			public const int icp_lbl_5 = 2131559261;
			
			// aapt resource value: 0x7f0d035e
			public const int icp_lbl_6 = 2131559262;
			
			// aapt resource value: 0x7f0d035f
			public const int icp_lbl_8 = 2131559263;
			
			// aapt resource value: 0x7f0d0360
			public const int icp_lbl_9 = 2131559264;
			
			// aapt resource value: 0x7f0d0361
			public const int icp_lbl_head_1 = 2131559265;
			
			// aapt resource value: 0x7f0d0362
			public const int icp_lbl_head_7 = 2131559266;
			
			public const int imageButton = 2131558780;
			
			// aapt resource value: 0x7f0d0363
			public const int imageView = 2131559267;
			
			public const int imageView1 = 2131558626;
			
			// aapt resource value: 0x7f0d0364
			public const int imgBtnRemove = 2131559268;
			
			// aapt resource value: 0x7f0d0365
			public const int imgBtn_addChildren = 2131559269;
			
			// aapt resource value: 0x7f0d0366
			public const int imgBtn_link = 2131559270;
			
			// aapt resource value: 0x7f0d0367
			public const int imgOpformEditpencil = 2131559271;
			
			// aapt resource value: 0x7f0d0368
			public const int imgPlus = 2131559272;
			
			// aapt resource value: 0x7f0d0369
			public const int imgThumb = 2131559273;
			
			// aapt resource value: 0x7f0d036a
			public const int imgViewExisting = 2131559274;
			
			// aapt resource value: 0x7f0d036b
			public const int imgWarning = 2131559275;
			
			// aapt resource value: 0x7f0d036c
			public const int imgWaveAnimation = 2131559276;
			
			public const int img_alert = 2131558734;
			
			public const int img_asset_image = 2131558592;
			
			public const int img_attachment = 2131558775;
			
			public const int img_button = 2131558730;
			
			// aapt resource value: 0x7f0d036d
			public const int img_comments = 2131559277;
			
			// aapt resource value: 0x7f0d036e
			public const int img_comments2 = 2131559278;
			
			public const int img_edit_chips = 2131558778;
			
			// aapt resource value: 0x7f0d036f
			public const int img_lsv_criteria_attachment = 2131559279;
			
			public const int img_reader_battery = 2131558660;
			
			public const int img_relationship_icon = 2131558620;
			
			// aapt resource value: 0x7f0d0370
			public const int img_sidemenuitem = 2131559280;
			
			public const int input = 2131558712;
			
			public const int input2 = 2131558781;
			
			// aapt resource value: 0x7f0d0371
			public const int input_search = 2131559281;
			
			// aapt resource value: 0x7f0d0372
			public const int inspSectionLayout = 2131559282;
			
			// aapt resource value: 0x7f0d0373
			public const int item = 2131559283;
			
			// aapt resource value: 0x7f0d0374
			public const int item_assetnumber = 2131559284;
			
			public const int item_change_location = 2131559019;
			
			public const int item_edit_asset = 2131559020;
			
			public const int item_edit_form = 2131559055;
			
			// aapt resource value: 0x7f0d0375
			public const int item_location = 2131559285;
			
			// aapt resource value: 0x7f0d0376
			public const int ivAssetImage = 2131559286;
			
			// aapt resource value: 0x7f0d0377
			public const int ivDialogImage = 2131559287;
			
			// aapt resource value: 0x7f0d0378
			public const int kitsLayout = 2131559288;
			
			public const int label = 2131558774;
			
			// aapt resource value: 0x7f0d0379
			public const int label_assetNumber = 2131559289;
			
			// aapt resource value: 0x7f0d037a
			public const int label_chipid = 2131559290;
			
			// aapt resource value: 0x7f0d037b
			public const int label_choose_owner = 2131559291;
			
			// aapt resource value: 0x7f0d037c
			public const int label_completedwork = 2131559292;
			
			// aapt resource value: 0x7f0d037d
			public const int label_creationdate = 2131559293;
			
			// aapt resource value: 0x7f0d037e
			public const int label_description = 2131559294;
			
			// aapt resource value: 0x7f0d037f
			public const int label_inservice = 2131559295;
			
			// aapt resource value: 0x7f0d0380
			public const int label_left_header = 2131559296;
			
			// aapt resource value: 0x7f0d0381
			public const int label_location = 2131559297;
			
			// aapt resource value: 0x7f0d0382
			public const int label_outofservice = 2131559298;
			
			// aapt resource value: 0x7f0d0383
			public const int label_owner = 2131559299;
			
			// aapt resource value: 0x7f0d0384
			public const int label_serialNum = 2131559300;
			
			// aapt resource value: 0x7f0d0385
			public const int label_status = 2131559301;
			
			// aapt resource value: 0x7f0d0386
			public const int label_transfer_location = 2131559302;
			
			// aapt resource value: 0x7f0d0387
			public const int label_workOrderID = 2131559303;
			
			public const int layoutImage = 2131558591;
			
			// aapt resource value: 0x7f0d0388
			public const int layoutPlaceholderText = 2131559304;
			
			public const int layout_add_children = 2131558569;
			
			public const int layout_asset_toolbar = 2131558612;
			
			public const int layout_directBtConnect = 2131558874;
			
			// aapt resource value: 0x7f0d0389
			public const int layout_foundAssets = 2131559305;
			
			public const int layout_labels = 2131558664;
			
			public const int layout_power = 2131558661;
			
			// aapt resource value: 0x7f0d038a
			public const int layout_search = 2131559306;
			
			// aapt resource value: 0x7f0d038b
			public const int lblActMasterFormSubFormName = 2131559307;
			
			// aapt resource value: 0x7f0d038c
			public const int lblActMasterFormSubFormOpType = 2131559308;
			
			// aapt resource value: 0x7f0d038d
			public const int lblAssetNum = 2131559309;
			
			// aapt resource value: 0x7f0d038e
			public const int lblAssetNumber = 2131559310;
			
			// aapt resource value: 0x7f0d038f
			public const int lblAssignedTo = 2131559311;
			
			// aapt resource value: 0x7f0d0390
			public const int lblCategory = 2131559312;
			
			// aapt resource value: 0x7f0d0391
			public const int lblCategory1 = 2131559313;
			
			// aapt resource value: 0x7f0d0392
			public const int lblCertRefNum = 2131559314;
			
			// aapt resource value: 0x7f0d0393
			public const int lblChipID = 2131559315;
			
			// aapt resource value: 0x7f0d0394
			public const int lblComments = 2131559316;
			
			// aapt resource value: 0x7f0d0395
			public const int lblCompletedDate = 2131559317;
			
			// aapt resource value: 0x7f0d0396
			public const int lblCustRefNum = 2131559318;
			
			// aapt resource value: 0x7f0d0397
			public const int lblDescription = 2131559319;
			
			// aapt resource value: 0x7f0d0398
			public const int lblDescription1 = 2131559320;
			
			// aapt resource value: 0x7f0d0399
			public const int lblEnteredBy = 2131559321;
			
			// aapt resource value: 0x7f0d039a
			public const int lblExpiryDate = 2131559322;
			
			// aapt resource value: 0x7f0d039b
			public const int lblFileName = 2131559323;
			
			// aapt resource value: 0x7f0d039c
			public const int lblGPSCoord = 2131559324;
			
			// aapt resource value: 0x7f0d039d
			public const int lblInSvcDate = 2131559325;
			
			// aapt resource value: 0x7f0d039e
			public const int lblInspInstruction = 2131559326;
			
			// aapt resource value: 0x7f0d039f
			public const int lblInspResult = 2131559327;
			
			// aapt resource value: 0x7f0d03a0
			public const int lblInstalled = 2131559328;
			
			// aapt resource value: 0x7f0d03a1
			public const int lblLastCertDate = 2131559329;
			
			// aapt resource value: 0x7f0d03a2
			public const int lblLastInspDate = 2131559330;
			
			// aapt resource value: 0x7f0d03a3
			public const int lblLocation = 2131559331;
			
			// aapt resource value: 0x7f0d03a4
			public const int lblMasterFormName = 2131559332;
			
			// aapt resource value: 0x7f0d03a5
			public const int lblModifiedDate = 2131559333;
			
			// aapt resource value: 0x7f0d03a6
			public const int lblNextCertDate = 2131559334;
			
			// aapt resource value: 0x7f0d03a7
			public const int lblNextDue = 2131559335;
			
			// aapt resource value: 0x7f0d03a8
			public const int lblNextInspDate = 2131559336;
			
			// aapt resource value: 0x7f0d03a9
			public const int lblOperation = 2131559337;
			
			// aapt resource value: 0x7f0d03aa
			public const int lblOutofSvcDate = 2131559338;
			
			// aapt resource value: 0x7f0d03ab
			public const int lblOwner = 2131559339;
			
			// aapt resource value: 0x7f0d03ac
			public const int lblParent = 2131559340;
			
			// aapt resource value: 0x7f0d03ad
			public const int lblPerformedBy = 2131559341;
			
			// aapt resource value: 0x7f0d03ae
			public const int lblReaderID = 2131559342;
			
			// aapt resource value: 0x7f0d03af
			public const int lblRefNum = 2131559343;
			
			// aapt resource value: 0x7f0d03b0
			public const int lblSerial = 2131559344;
			
			// aapt resource value: 0x7f0d03b1
			public const int lblStatus = 2131559345;
			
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
			
			// aapt resource value: 0x7f0d03b2
			public const int lbl_choose_loc = 2131559346;
			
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
			
			// aapt resource value: 0x7f0d03b3
			public const int lbl_criterias_row_criteriacomment = 2131559347;
			
			// aapt resource value: 0x7f0d03b4
			public const int lbl_criterias_row_criterianame = 2131559348;
			
			// aapt resource value: 0x7f0d03b5
			public const int lbl_criterias_row_criteriavalue = 2131559349;
			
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
			
			// aapt resource value: 0x7f0d03b6
			public const int lbl_kits = 2131559350;
			
			public const int lbl_lastcertdate = 2131558487;
			
			public const int lbl_lastcustrefnum = 2131558844;
			
			public const int lbl_lastinspdate = 2131558507;
			
			public const int lbl_lastrefnum = 2131558841;
			
			public const int lbl_location = 2131558442;
			
			public const int lbl_locationdata = 2131558963;
			
			public const int lbl_lowbandwith = 2131558939;
			
			// aapt resource value: 0x7f0d03b7
			public const int lbl_lsv_criteria_attachment_desc = 2131559351;
			
			// aapt resource value: 0x7f0d03b8
			public const int lbl_lsv_criteria_attachment_filesize = 2131559352;
			
			// aapt resource value: 0x7f0d03b9
			public const int lbl_lsv_criteria_attachment_status = 2131559353;
			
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
			
			// aapt resource value: 0x7f0d03ba
			public const int linearLayout_Child = 2131559354;
			
			// aapt resource value: 0x7f0d03bb
			public const int linearShowDatesInSearchResults = 2131559355;
			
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
			
			// aapt resource value: 0x7f0d03bc
			public const int llActMasterFormSubForms = 2131559356;
			
			// aapt resource value: 0x7f0d03bd
			public const int llBottomHeaderBand = 2131559357;
			
			// aapt resource value: 0x7f0d03be
			public const int llChildNodesHolder = 2131559358;
			
			// aapt resource value: 0x7f0d03bf
			public const int llTopHeaderBand = 2131559359;
			
			// aapt resource value: 0x7f0d03c0
			public const int llTreeView = 2131559360;
			
			// aapt resource value: 0x7f0d03c1
			public const int llTreeViewButtonBackground = 2131559361;
			
			// aapt resource value: 0x7f0d03c2
			public const int llTwoButtons = 2131559362;
			
			// aapt resource value: 0x7f0d03c3
			public const int ll_AssetImage = 2131559363;
			
			// aapt resource value: 0x7f0d03c4
			public const int ll_child_add_assets = 2131559364;
			
			public const int ll_dates = 2131558666;
			
			public const int ll_headerDates = 2131558608;
			
			// aapt resource value: 0x7f0d03c5
			public const int ln_PrimCont = 2131559365;
			
			public const int loginpanel = 2131558784;
			
			// aapt resource value: 0x7f0d03c6
			public const int lstView = 2131559366;
			
			// aapt resource value: 0x7f0d03c7
			public const int lvAssetChildSelector = 2131559367;
			
			// aapt resource value: 0x7f0d03c8
			public const int lvAttributes = 2131559368;
			
			// aapt resource value: 0x7f0d03c9
			public const int lvCustomers = 2131559369;
			
			// aapt resource value: 0x7f0d03ca
			public const int lvData = 2131559370;
			
			public const int lvDetails = 2131558695;
			
			// aapt resource value: 0x7f0d03cb
			public const int lvFileAttachments = 2131559371;
			
			// aapt resource value: 0x7f0d03cc
			public const int lvFileListView = 2131559372;
			
			// aapt resource value: 0x7f0d03cd
			public const int lvFormsInProgress = 2131559373;
			
			// aapt resource value: 0x7f0d03ce
			public const int lvMultiAssets = 2131559374;
			
			// aapt resource value: 0x7f0d03cf
			public const int lvOpResults = 2131559375;
			
			// aapt resource value: 0x7f0d03d0
			public const int lvSearchResults = 2131559376;
			
			public const int lv_ItemSearchResults = 2131558742;
			
			public const int lv_assets = 2131558618;
			
			public const int lv_attachments = 2131558520;
			
			public const int lv_attributes = 2131558525;
			
			public const int lv_children = 2131558573;
			
			public const int lv_chipid = 2131558406;
			
			public const int lv_chips = 2131558683;
			
			// aapt resource value: 0x7f0d03d1
			public const int lv_completedWork = 2131559377;
			
			public const int lv_completed_work = 2131558582;
			
			public const int lv_deviceList = 2131558719;
			
			public const int lv_forms_in_progress = 2131558738;
			
			// aapt resource value: 0x7f0d03d2
			public const int lv_foundAssets = 2131559378;
			
			public const int lv_listview1 = 2131558611;
			
			public const int lv_multiassetitems = 2131558822;
			
			public const int lv_results = 2131558840;
			
			public const int lv_tag_grid_view = 2131558667;
			
			public const int lv_top_panel = 2131558654;
			
			// aapt resource value: 0x7f0d03d3
			public const int mActionBarProgress = 2131559379;
			
			// aapt resource value: 0x7f0d03d4
			public const int menu_Edit = 2131559380;
			
			// aapt resource value: 0x7f0d03d5
			public const int menu_action_sync = 2131559381;
			
			// aapt resource value: 0x7f0d03d6
			public const int menu_common_export_db = 2131559382;
			
			// aapt resource value: 0x7f0d03d7
			public const int menu_common_menu = 2131559383;
			
			// aapt resource value: 0x7f0d03d8
			public const int menu_completed_form_edit = 2131559384;
			
			// aapt resource value: 0x7f0d03d9
			public const int menu_form_attachments = 2131559385;
			
			// aapt resource value: 0x7f0d03da
			public const int menu_itm_edit_asset = 2131559386;
			
			// aapt resource value: 0x7f0d03db
			public const int menu_itm_edit_asset_2 = 2131559387;
			
			// aapt resource value: 0x7f0d03dc
			public const int menu_itm_fill_form = 2131559388;
			
			// aapt resource value: 0x7f0d03dd
			public const int menu_itm_fill_form1 = 2131559389;
			
			// aapt resource value: 0x7f0d03de
			public const int menu_itm_forms_in_progress = 2131559390;
			
			// aapt resource value: 0x7f0d03df
			public const int menu_itm_menu_button = 2131559391;
			
			// aapt resource value: 0x7f0d03e0
			public const int menu_itm_move = 2131559392;
			
			// aapt resource value: 0x7f0d03e1
			public const int menu_itm_move_2 = 2131559393;
			
			// aapt resource value: 0x7f0d03e2
			public const int menu_itm_reorder = 2131559394;
			
			// aapt resource value: 0x7f0d03e3
			public const int menu_itm_scrap = 2131559395;
			
			// aapt resource value: 0x7f0d03e4
			public const int menu_itm_transfer = 2131559396;
			
			// aapt resource value: 0x7f0d03e5
			public const int menu_itm_unable_to_inspect = 2131559397;
			
			// aapt resource value: 0x7f0d03e6
			public const int menu_mnuConnect = 2131559398;
			
			// aapt resource value: 0x7f0d03e7
			public const int menu_mnuSettings = 2131559399;
			
			// aapt resource value: 0x7f0d03e8
			public const int menu_option_clear = 2131559400;
			
			// aapt resource value: 0x7f0d03e9
			public const int menu_quickmenu = 2131559401;
			
			// aapt resource value: 0x7f0d03ea
			public const int menu_switch = 2131559402;
			
			// aapt resource value: 0x7f0d03eb
			public const int menu_sync_refresh_all = 2131559403;
			
			// aapt resource value: 0x7f0d03ec
			public const int menu_sync_show_alerted = 2131559404;
			
			// aapt resource value: 0x7f0d03ed
			public const int menu_sync_view_errors = 2131559405;
			
			// aapt resource value: 0x7f0d03ee
			public const int menu_view_asset_diagram = 2131559406;
			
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
			
			// aapt resource value: 0x7f0d03ef
			public const int mnu_load_last_insp_vals = 2131559407;
			
			// aapt resource value: 0x7f0d03f0
			public const int mnu_pass_all = 2131559408;
			
			// aapt resource value: 0x7f0d03f1
			public const int mnu_scan = 2131559409;
			
			// aapt resource value: 0x7f0d03f2
			public const int mnu_select_all = 2131559410;
			
			// aapt resource value: 0x7f0d03f3
			public const int mnu_unselect_all = 2131559411;
			
			// aapt resource value: 0x7f0d03f4
			public const int modelLayout = 2131559412;
			
			// aapt resource value: 0x7f0d03f5
			public const int next_inspection_due = 2131559413;
			
			// aapt resource value: 0x7f0d03f6
			public const int noButton = 2131559414;
			
			// aapt resource value: 0x7f0d03f7
			public const int no_button = 2131559415;
			
			public const int node_layout = 2131558729;
			
			// aapt resource value: 0x7f0d03f8
			public const int opn_assetToolbar = 2131559416;
			
			// aapt resource value: 0x7f0d03f9
			public const int opn_hide_tips = 2131559417;
			
			// aapt resource value: 0x7f0d03fa
			public const int opn_skipScanScreen = 2131559418;
			
			public const int option = 2131558789;
			
			public const int origFileName = 2131559001;
			
			public const int pager = 2131559015;
			
			// aapt resource value: 0x7f0d03fb
			public const int passetcounter = 2131559419;
			
			public const int pg_reader_battery = 2131558658;
			
			public const int pnl_enable_nfc_instruction = 2131558828;
			
			// aapt resource value: 0x7f0d03fc
			public const int prefillsLayout = 2131559420;
			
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
			
			// aapt resource value: 0x7f0d03fd
			public const int rd_certification = 2131559421;
			
			// aapt resource value: 0x7f0d03fe
			public const int rd_inspection = 2131559422;
			
			public const int rdbtn_cert = 2131558766;
			
			public const int rdbtn_insp = 2131558767;
			
			// aapt resource value: 0x7f0d03ff
			public const int recoveryUploadLabel = 2131559423;
			
			// aapt resource value: 0x7f0d0400
			public const int recoveryUploadLinearLayout = 2131559424;
			
			// aapt resource value: 0x7f0d0401
			public const int recoveryUploadProgressBar = 2131559425;
			
			// aapt resource value: 0x7f0d0402
			public const int remove_chips = 2131559426;
			
			// aapt resource value: 0x7f0d0403
			public const int reset_filter = 2131559427;
			
			public const int rightview = 2131558635;
			
			public const int rl_reader_battery = 2131558657;
			
			public const int rowAssetNumber = 2131558599;
			
			public const int rowCategory = 2131558600;
			
			public const int rowDescription = 2131558601;
			
			public const int rowSerialNumber = 2131558602;
			
			public const int row_parent = 2131558545;
			
			public const int scannerView = 2131558629;
			
			// aapt resource value: 0x7f0d0404
			public const int scr_asset_edit = 2131559428;
			
			public const int scrollview = 2131558413;
			
			public const int searchLayout = 2131558604;
			
			// aapt resource value: 0x7f0d0405
			public const int selectionclear = 2131559429;
			
			// aapt resource value: 0x7f0d0406
			public const int serial_num = 2131559430;
			
			public const int settings_cbx_get_latest_ops = 2131558935;
			
			public const int settings_cbx_get_my_inventory = 2131558936;
			
			// aapt resource value: 0x7f0d0407
			public const int settings_viewpager = 2131559431;
			
			// aapt resource value: 0x7f0d0408
			public const int showDatesInSearch_chbx = 2131559432;
			
			public const int signatureview1 = 2131558914;
			
			public const int sk_outputpower = 2131558663;
			
			public const int spinner_kit = 2131558759;
			
			public const int spinner_owner = 2131558680;
			
			public const int spinner_status = 2131558758;
			
			// aapt resource value: 0x7f0d0409
			public const int spnOwnedBy = 2131559433;
			
			// aapt resource value: 0x7f0d040a
			public const int spnPrefills = 2131559434;
			
			// aapt resource value: 0x7f0d040b
			public const int spn_Status = 2131559435;
			
			// aapt resource value: 0x7f0d040c
			public const int spn_assetCreate_label = 2131559436;
			
			// aapt resource value: 0x7f0d040d
			public const int spn_assetCreate_owner = 2131559437;
			
			// aapt resource value: 0x7f0d040e
			public const int spn_assignedTo = 2131559438;
			
			public const int spn_assignedto = 2131558458;
			
			// aapt resource value: 0x7f0d040f
			public const int spn_attr_units = 2131559439;
			
			// aapt resource value: 0x7f0d0410
			public const int spn_certIntervalUnit = 2131559440;
			
			// aapt resource value: 0x7f0d0411
			public const int spn_certStatus = 2131559441;
			
			public const int spn_certintervalunits = 2131558485;
			
			public const int spn_certstatus = 2131558479;
			
			public const int spn_contacts = 2131558836;
			
			// aapt resource value: 0x7f0d0412
			public const int spn_inspIntervalUnit = 2131559442;
			
			// aapt resource value: 0x7f0d0413
			public const int spn_inspStatus = 2131559443;
			
			public const int spn_inspintervalunits = 2131558505;
			
			public const int spn_inspstatus = 2131558499;
			
			public const int spn_kit = 2131558464;
			
			// aapt resource value: 0x7f0d0414
			public const int spn_kits = 2131559444;
			
			public const int spn_model = 2131558431;
			
			public const int spn_ownedby = 2131558440;
			
			public const int spn_prefills = 2131558434;
			
			public const int spn_status = 2131558446;
			
			// aapt resource value: 0x7f0d0415
			public const int stackManualEntry = 2131559445;
			
			// aapt resource value: 0x7f0d0416
			public const int sub_menu = 2131559446;
			
			public const int subform_icon = 2131558925;
			
			public const int sula_btn_accept = 2131558928;
			
			public const int sula_btn_decline = 2131558927;
			
			public const int sula_txt = 2131558926;
			
			public const int switchView = 2131559065;
			
			// aapt resource value: 0x7f0d0417
			public const int sync_autostartSync = 2131559447;
			
			// aapt resource value: 0x7f0d0418
			public const int sync_btnOpMasterSync = 2131559448;
			
			// aapt resource value: 0x7f0d0419
			public const int sync_btnSelectCustomer = 2131559449;
			
			// aapt resource value: 0x7f0d041a
			public const int sync_enableNotification = 2131559450;
			
			// aapt resource value: 0x7f0d041b
			public const int sync_getMyInventory = 2131559451;
			
			// aapt resource value: 0x7f0d041c
			public const int sync_lowBandwidthSync = 2131559452;
			
			public const int sync_manager_actions = 2131559069;
			
			// aapt resource value: 0x7f0d041d
			public const int sync_txtLowBandwidthSync = 2131559453;
			
			public const int tableLayout1 = 2131559004;
			
			public const int tableRow1 = 2131559005;
			
			public const int tableRow2 = 2131559009;
			
			public const int tableRow3 = 2131559011;
			
			// aapt resource value: 0x7f0d041e
			public const int table_current = 2131559454;
			
			// aapt resource value: 0x7f0d041f
			public const int table_lastsync = 2131559455;
			
			// aapt resource value: 0x7f0d0420
			public const int table_name = 2131559456;
			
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
			
			// aapt resource value: 0x7f0d0421
			public const int textView12 = 2131559457;
			
			// aapt resource value: 0x7f0d0422
			public const int textView13 = 2131559458;
			
			// aapt resource value: 0x7f0d0423
			public const int textView14 = 2131559459;
			
			// aapt resource value: 0x7f0d0424
			public const int textView15 = 2131559460;
			
			// aapt resource value: 0x7f0d0425
			public const int textView18 = 2131559461;
			
			public const int textView2 = 2131558634;
			
			// aapt resource value: 0x7f0d0426
			public const int textView20 = 2131559462;
			
			// aapt resource value: 0x7f0d0427
			public const int textView21 = 2131559463;
			
			// aapt resource value: 0x7f0d0428
			public const int textView22 = 2131559464;
			
			// aapt resource value: 0x7f0d0429
			public const int textView23 = 2131559465;
			
			// aapt resource value: 0x7f0d042a
			public const int textView25 = 2131559466;
			
			// aapt resource value: 0x7f0d042b
			public const int textView27 = 2131559467;
			
			public const int textView3 = 2131558637;
			
			// aapt resource value: 0x7f0d042c
			public const int textView31 = 2131559468;
			
			// aapt resource value: 0x7f0d042d
			public const int textView32 = 2131559469;
			
			// aapt resource value: 0x7f0d042e
			public const int textView34 = 2131559470;
			
			// aapt resource value: 0x7f0d042f
			public const int textView35 = 2131559471;
			
			// aapt resource value: 0x7f0d0430
			public const int textView36 = 2131559472;
			
			// aapt resource value: 0x7f0d0431
			public const int textView37 = 2131559473;
			
			// aapt resource value: 0x7f0d0432
			public const int textView38 = 2131559474;
			
			// aapt resource value: 0x7f0d0433
			public const int textView4 = 2131559475;
			
			// aapt resource value: 0x7f0d0434
			public const int textView5 = 2131559476;
			
			// aapt resource value: 0x7f0d0435
			public const int textView6 = 2131559477;
			
			// aapt resource value: 0x7f0d0436
			public const int textView7 = 2131559478;
			
			// aapt resource value: 0x7f0d0437
			public const int textView8 = 2131559479;
			
			public const int textbox3 = 2131559012;
			
			public const int textview1 = 2131558918;
			
			public const int timePicker1 = 2131558711;
			
			// aapt resource value: 0x7f0d0438
			public const int titleExpiry = 2131559480;
			
			// aapt resource value: 0x7f0d0439
			public const int titleNextInspectionDue = 2131559481;
			
			// aapt resource value: 0x7f0d043a
			public const int title_cat = 2131559482;
			
			// aapt resource value: 0x7f0d043b
			public const int title_desc = 2131559483;
			
			// aapt resource value: 0x7f0d043c
			public const int title_id = 2131559484;
			
			// aapt resource value: 0x7f0d043d
			public const int title_loc = 2131559485;
			
			// aapt resource value: 0x7f0d043e
			public const int title_owner = 2131559486;
			
			// aapt resource value: 0x7f0d043f
			public const int trPrivateData = 2131559487;
			
			// aapt resource value: 0x7f0d0440
			public const int transfer_original_location = 2131559488;
			
			// aapt resource value: 0x7f0d0441
			public const int transfer_original_owner = 2131559489;
			
			// aapt resource value: 0x7f0d0442
			public const int tvActionText = 2131559490;
			
			// aapt resource value: 0x7f0d0443
			public const int tvAttachmentsPlaceholder = 2131559491;
			
			// aapt resource value: 0x7f0d0444
			public const int tvAttrbsPlaceholder = 2131559492;
			
			// aapt resource value: 0x7f0d0445
			public const int tvFileDescription = 2131559493;
			
			// aapt resource value: 0x7f0d0446
			public const int tvFileName = 2131559494;
			
			// aapt resource value: 0x7f0d0447
			public const int tvSeparator = 2131559495;
			
			// aapt resource value: 0x7f0d0448
			public const int tvSync_DownloadLatestOpResults = 2131559496;
			
			// aapt resource value: 0x7f0d0449
			public const int tv_alert = 2131559497;
			
			// aapt resource value: 0x7f0d044a
			public const int tv_assetnum = 2131559498;
			
			// aapt resource value: 0x7f0d044b
			public const int tv_chip = 2131559499;
			
			// aapt resource value: 0x7f0d044c
			public const int tv_circle_date = 2131559500;
			
			// aapt resource value: 0x7f0d044d
			public const int tv_circle_performedBy = 2131559501;
			
			// aapt resource value: 0x7f0d044e
			public const int tv_circle_result = 2131559502;
			
			// aapt resource value: 0x7f0d044f
			public const int tv_col_1 = 2131559503;
			
			// aapt resource value: 0x7f0d0450
			public const int tv_col_2 = 2131559504;
			
			// aapt resource value: 0x7f0d0451
			public const int tv_col_4 = 2131559505;
			
			// aapt resource value: 0x7f0d0452
			public const int tv_col_5 = 2131559506;
			
			// aapt resource value: 0x7f0d0453
			public const int tv_col_6 = 2131559507;
			
			// aapt resource value: 0x7f0d0454
			public const int tv_description = 2131559508;
			
			// aapt resource value: 0x7f0d0455
			public const int tv_locationnum = 2131559509;
			
			// aapt resource value: 0x7f0d0456
			public const int tv_ownernum = 2131559510;
			
			// aapt resource value: 0x7f0d0457
			public const int txt = 2131559511;
			
			// aapt resource value: 0x7f0d0458
			public const int txt1 = 2131559512;
			
			// aapt resource value: 0x7f0d0459
			public const int txtAlert = 2131559513;
			
			// aapt resource value: 0x7f0d045a
			public const int txtAlertLabel = 2131559514;
			
			// aapt resource value: 0x7f0d045b
			public const int txtAssetNum = 2131559515;
			
			// aapt resource value: 0x7f0d045c
			public const int txtAssetNumber = 2131559516;
			
			// aapt resource value: 0x7f0d045d
			public const int txtAssetNumber_Label = 2131559517;
			
			// aapt resource value: 0x7f0d045e
			public const int txtAssignedTo = 2131559518;
			
			// aapt resource value: 0x7f0d045f
			public const int txtCategory = 2131559519;
			
			// aapt resource value: 0x7f0d0460
			public const int txtCategory1 = 2131559520;
			
			// aapt resource value: 0x7f0d0461
			public const int txtCertRefNum = 2131559521;
			
			// aapt resource value: 0x7f0d0462
			public const int txtChipID = 2131559522;
			
			// aapt resource value: 0x7f0d0463
			public const int txtChipID_Label = 2131559523;
			
			// aapt resource value: 0x7f0d0464
			public const int txtChipIds = 2131559524;
			
			// aapt resource value: 0x7f0d0465
			public const int txtChipVersion = 2131559525;
			
			// aapt resource value: 0x7f0d0466
			public const int txtClientID = 2131559526;
			
			// aapt resource value: 0x7f0d0467
			public const int txtClientUID = 2131559527;
			
			public const int txtComment = 2131558999;
			
			// aapt resource value: 0x7f0d0468
			public const int txtComments = 2131559528;
			
			// aapt resource value: 0x7f0d0469
			public const int txtCompletedDate = 2131559529;
			
			// aapt resource value: 0x7f0d046a
			public const int txtCreatedBy = 2131559530;
			
			// aapt resource value: 0x7f0d046b
			public const int txtCustRefNum = 2131559531;
			
			public const int txtData = 2131558998;
			
			// aapt resource value: 0x7f0d046c
			public const int txtDescrip = 2131559532;
			
			public const int txtDescription = 2131558628;
			
			// aapt resource value: 0x7f0d046d
			public const int txtDialogDisclaimer = 2131559533;
			
			// aapt resource value: 0x7f0d046e
			public const int txtDialogMessage = 2131559534;
			
			// aapt resource value: 0x7f0d046f
			public const int txtEnteredBy = 2131559535;
			
			// aapt resource value: 0x7f0d0470
			public const int txtExpiryDate = 2131559536;
			
			// aapt resource value: 0x7f0d0471
			public const int txtFileName = 2131559537;
			
			// aapt resource value: 0x7f0d0472
			public const int txtGPS = 2131559538;
			
			// aapt resource value: 0x7f0d0473
			public const int txtGpsCoordinates = 2131559539;
			
			// aapt resource value: 0x7f0d0474
			public const int txtHTAssetLocation = 2131559540;
			
			// aapt resource value: 0x7f0d0475
			public const int txtHTCategory = 2131559541;
			
			// aapt resource value: 0x7f0d0476
			public const int txtHTDescription = 2131559542;
			
			// aapt resource value: 0x7f0d0477
			public const int txtHTOwner = 2131559543;
			
			// aapt resource value: 0x7f0d0478
			public const int txtHTTag = 2131559544;
			
			// aapt resource value: 0x7f0d0479
			public const int txtHiddenOpIDForEditing = 2131559545;
			
			// aapt resource value: 0x7f0d047a
			public const int txtHwTopOverlay = 2131559546;
			
			// aapt resource value: 0x7f0d047b
			public const int txtInServiceDate = 2131559547;
			
			// aapt resource value: 0x7f0d047c
			public const int txtInSvcDate = 2131559548;
			
			// aapt resource value: 0x7f0d047d
			public const int txtInspInstruction = 2131559549;
			
			// aapt resource value: 0x7f0d047e
			public const int txtInspResult = 2131559550;
			
			// aapt resource value: 0x7f0d047f
			public const int txtItemCount = 2131559551;
			
			// aapt resource value: 0x7f0d0480
			public const int txtItemCount_Label = 2131559552;
			
			// aapt resource value: 0x7f0d0481
			public const int txtItemDescription = 2131559553;
			
			// aapt resource value: 0x7f0d0482
			public const int txtLastCertDate = 2131559554;
			
			// aapt resource value: 0x7f0d0483
			public const int txtLastInspDate = 2131559555;
			
			// aapt resource value: 0x7f0d0484
			public const int txtLastSyncDateValue = 2131559556;
			
			public const int txtLoading = 2131559000;
			
			// aapt resource value: 0x7f0d0485
			public const int txtLocation = 2131559557;
			
			// aapt resource value: 0x7f0d0486
			public const int txtLocationName = 2131559558;
			
			// aapt resource value: 0x7f0d0487
			public const int txtLocationNameValue = 2131559559;
			
			// aapt resource value: 0x7f0d0488
			public const int txtLocationNotes = 2131559560;
			
			// aapt resource value: 0x7f0d0489
			public const int txtLocationNotesValue = 2131559561;
			
			// aapt resource value: 0x7f0d048a
			public const int txtMasterFormName = 2131559562;
			
			// aapt resource value: 0x7f0d048b
			public const int txtMasterOpFormName = 2131559563;
			
			// aapt resource value: 0x7f0d048c
			public const int txtModifiedDate = 2131559564;
			
			// aapt resource value: 0x7f0d048d
			public const int txtName = 2131559565;
			
			// aapt resource value: 0x7f0d048e
			public const int txtNextCertDate = 2131559566;
			
			// aapt resource value: 0x7f0d048f
			public const int txtNextDue = 2131559567;
			
			// aapt resource value: 0x7f0d0490
			public const int txtNextInspDate = 2131559568;
			
			// aapt resource value: 0x7f0d0491
			public const int txtOperation = 2131559569;
			
			// aapt resource value: 0x7f0d0492
			public const int txtOpformOpresult = 2131559570;
			
			// aapt resource value: 0x7f0d0493
			public const int txtOptionalTextInput = 2131559571;
			
			public const int txtOrigFileName = 2131558627;
			
			// aapt resource value: 0x7f0d0494
			public const int txtOutOfSvcDate = 2131559572;
			
			// aapt resource value: 0x7f0d0495
			public const int txtOutofSvcDate = 2131559573;
			
			public const int txtOutput = 2131558932;
			
			// aapt resource value: 0x7f0d0496
			public const int txtOwnedBy = 2131559574;
			
			// aapt resource value: 0x7f0d0497
			public const int txtOwner = 2131559575;
			
			// aapt resource value: 0x7f0d0498
			public const int txtParent = 2131559576;
			
			// aapt resource value: 0x7f0d0499
			public const int txtPassword = 2131559577;
			
			// aapt resource value: 0x7f0d049a
			public const int txtPerformedBy = 2131559578;
			
			// aapt resource value: 0x7f0d049b
			public const int txtReaderID = 2131559579;
			
			// aapt resource value: 0x7f0d049c
			public const int txtRefNum = 2131559580;
			
			// aapt resource value: 0x7f0d049d
			public const int txtSearchChildren = 2131559581;
			
			// aapt resource value: 0x7f0d049e
			public const int txtSearchCustomers = 2131559582;
			
			// aapt resource value: 0x7f0d049f
			public const int txtSearchResults = 2131559583;
			
			// aapt resource value: 0x7f0d04a0
			public const int txtSerial = 2131559584;
			
			// aapt resource value: 0x7f0d04a1
			public const int txtSerialNum = 2131559585;
			
			// aapt resource value: 0x7f0d04a2
			public const int txtSerialNumber = 2131559586;
			
			// aapt resource value: 0x7f0d04a3
			public const int txtSerialNumber_Label = 2131559587;
			
			// aapt resource value: 0x7f0d04a4
			public const int txtStartDate = 2131559588;
			
			// aapt resource value: 0x7f0d04a5
			public const int txtState = 2131559589;
			
			// aapt resource value: 0x7f0d04a6
			public const int txtStateLabel = 2131559590;
			
			// aapt resource value: 0x7f0d04a7
			public const int txtStatus = 2131559591;
			
			// aapt resource value: 0x7f0d04a8
			public const int txtTip = 2131559592;
			
			// aapt resource value: 0x7f0d04a9
			public const int txtTopDescriptionHeader = 2131559593;
			
			// aapt resource value: 0x7f0d04aa
			public const int txtUID = 2131559594;
			
			// aapt resource value: 0x7f0d04ab
			public const int txtUsername = 2131559595;
			
			// aapt resource value: 0x7f0d04ac
			public const int txtVCenterOnlyTextView = 2131559596;
			
			// aapt resource value: 0x7f0d04ad
			public const int txt_AssetNumber = 2131559597;
			
			// aapt resource value: 0x7f0d04ae
			public const int txt_CertInterval = 2131559598;
			
			// aapt resource value: 0x7f0d04af
			public const int txt_CertStatus = 2131559599;
			
			// aapt resource value: 0x7f0d04b0
			public const int txt_CustRefNum = 2131559600;
			
			// aapt resource value: 0x7f0d04b1
			public const int txt_InspectionInterval = 2131559601;
			
			// aapt resource value: 0x7f0d04b2
			public const int txt_InspectionStatus = 2131559602;
			
			// aapt resource value: 0x7f0d04b3
			public const int txt_LastCertDate = 2131559603;
			
			// aapt resource value: 0x7f0d04b4
			public const int txt_LastInspectionDate = 2131559604;
			
			// aapt resource value: 0x7f0d04b5
			public const int txt_NextCertDate = 2131559605;
			
			// aapt resource value: 0x7f0d04b6
			public const int txt_NextInspDate = 2131559606;
			
			// aapt resource value: 0x7f0d04b7
			public const int txt_RefNum = 2131559607;
			
			// aapt resource value: 0x7f0d04b8
			public const int txt_UseLongLocationNames_description = 2131559608;
			
			// aapt resource value: 0x7f0d04b9
			public const int txt_UseLongLocationNames_lbl = 2131559609;
			
			public const int txt_additional_text = 2131558411;
			
			public const int txt_additional_text_2 = 2131558412;
			
			public const int txt_alert = 2131558735;
			
			// aapt resource value: 0x7f0d04ba
			public const int txt_anotherlabel = 2131559610;
			
			// aapt resource value: 0x7f0d04bb
			public const int txt_assetNumber = 2131559611;
			
			public const int txt_asset_counter = 2131558656;
			
			public const int txt_asset_toolbar = 2131558865;
			
			public const int txt_assetdescription = 2131558750;
			
			public const int txt_assetnumber = 2131558422;
			
			public const int txt_assignedto = 2131558532;
			
			// aapt resource value: 0x7f0d04bc
			public const int txt_attributeData = 2131559612;
			
			// aapt resource value: 0x7f0d04bd
			public const int txt_attributeDescription = 2131559613;
			
			// aapt resource value: 0x7f0d04be
			public const int txt_autoFillSerialNum = 2131559614;
			
			// aapt resource value: 0x7f0d04bf
			public const int txt_auto_sync_description = 2131559615;
			
			// aapt resource value: 0x7f0d04c0
			public const int txt_auto_sync_label = 2131559616;
			
			public const int txt_category = 2131558526;
			
			public const int txt_categorydata = 2131558968;
			
			// aapt resource value: 0x7f0d04c1
			public const int txt_certInterval = 2131559617;
			
			public const int txt_certRefNum = 2131558816;
			
			public const int txt_cert_interval = 2131558482;
			
			// aapt resource value: 0x7f0d04c2
			public const int txt_child = 2131559618;
			
			public const int txt_children_count = 2131558568;
			
			// aapt resource value: 0x7f0d04c3
			public const int txt_chipID = 2131559619;
			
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
			
			// aapt resource value: 0x7f0d04c4
			public const int txt_custrefnumlabel = 2131559620;
			
			// aapt resource value: 0x7f0d04c5
			public const int txt_daysLabel = 2131559621;
			
			public const int txt_days_green_insp = 2131558850;
			
			// aapt resource value: 0x7f0d04c6
			public const int txt_default_fill_form_description = 2131559622;
			
			public const int txt_description = 2131558437;
			
			public const int txt_deviceId = 2131558721;
			
			public const int txt_deviceName = 2131558720;
			
			// aapt resource value: 0x7f0d04c7
			public const int txt_displaymode_lbl = 2131559623;
			
			public const int txt_employee = 2131558797;
			
			// aapt resource value: 0x7f0d04c8
			public const int txt_enablejackreader_lbl = 2131559624;
			
			public const int txt_enteredByEmployee = 2131558799;
			
			public const int txt_expirydate = 2131558541;
			
			// aapt resource value: 0x7f0d04c9
			public const int txt_filter = 2131559625;
			
			public const int txt_filtersettings = 2131558607;
			
			public const int txt_generateWorkOrder = 2131558805;
			
			public const int txt_gps = 2131558461;
			
			// aapt resource value: 0x7f0d04ca
			public const int txt_heading = 2131559626;
			
			// aapt resource value: 0x7f0d04cb
			public const int txt_hide_tips = 2131559627;
			
			public const int txt_hide_tutorials = 2131558869;
			
			// aapt resource value: 0x7f0d04cc
			public const int txt_highlight_assets_label = 2131559628;
			
			public const int txt_img_assetnumber = 2131558594;
			
			public const int txt_img_category = 2131558596;
			
			public const int txt_img_description = 2131558598;
			
			public const int txt_input = 2131558670;
			
			public const int txt_inservicedate = 2131558539;
			
			// aapt resource value: 0x7f0d04cd
			public const int txt_inspInterval = 2131559629;
			
			public const int txt_insp_instruction = 2131558692;
			
			public const int txt_insp_interval = 2131558502;
			
			public const int txt_insp_result = 2131558694;
			
			public const int txt_inspectedLocation = 2131558801;
			
			public const int txt_inspectedOwner = 2131558795;
			
			public const int txt_inspectionInstruction = 2131558809;
			
			public const int txt_inspectionResult = 2131558807;
			
			public const int txt_itemcount = 2131558821;
			
			public const int txt_itemdata = 2131558960;
			
			// aapt resource value: 0x7f0d04ce
			public const int txt_label = 2131559630;
			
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
			
			// aapt resource value: 0x7f0d04cf
			public const int txt_previous_login = 2131559631;
			
			public const int txt_quantity = 2131558838;
			
			public const int txt_readerID = 2131558401;
			
			// aapt resource value: 0x7f0d04d0
			public const int txt_readerid = 2131559632;
			
			public const int txt_reads = 2131558997;
			
			public const int txt_refNum = 2131558812;
			
			public const int txt_refnum = 2131558687;
			
			// aapt resource value: 0x7f0d04d1
			public const int txt_refnumlabel = 2131559633;
			
			public const int txt_results_count = 2131558839;
			
			public const int txt_search = 2131558605;
			
			public const int txt_search_children = 2131558570;
			
			public const int txt_selectedAssetsCount = 2131558613;
			
			// aapt resource value: 0x7f0d04d2
			public const int txt_serialNum = 2131559634;
			
			public const int txt_serialnum = 2131558528;
			
			public const int txt_serialnumber = 2131558425;
			
			// aapt resource value: 0x7f0d04d3
			public const int txt_set_inservice = 2131559635;
			
			// aapt resource value: 0x7f0d04d4
			public const int txt_set_inservice_description = 2131559636;
			
			public const int txt_show_dates_in_search = 2131558853;
			
			// aapt resource value: 0x7f0d04d5
			public const int txt_sidemenuitem_name = 2131559637;
			
			public const int txt_skip_scan_screen = 2131558861;
			
			public const int txt_status = 2131558544;
			
			public const int txt_step_one = 2131558829;
			
			public const int txt_step_three = 2131558831;
			
			public const int txt_step_two = 2131558830;
			
			public const int txt_subformdescription = 2131558922;
			
			public const int txt_subformresult = 2131558924;
			
			public const int txt_subformtype = 2131558923;
			
			public const int txt_sync_status = 2131558947;
			
			// aapt resource value: 0x7f0d04d6
			public const int txt_toolbar_lbl = 2131559638;
			
			// aapt resource value: 0x7f0d04d7
			public const int txt_updateGpsOnChipScan = 2131559639;
			
			// aapt resource value: 0x7f0d04d8
			public const int txt_updateGpsOnChipScan_description = 2131559640;
			
			public const int txt_upload = 2131558949;
			
			public const int txt_upload_filecount = 2131558950;
			
			public const int txt_usage = 2131558402;
			
			public const int txt_uti_flag = 2131558621;
			
			public const int txt_version = 2131558400;
			
			// aapt resource value: 0x7f0d04d9
			public const int txt_wifi_lbl = 2131559641;
			
			public const int txt_workorderid = 2131558752;
			
			public const int updated_date = 2131558994;
			
			// aapt resource value: 0x7f0d04da
			public const int useLongLocationNames_chbx = 2131559642;
			
			public const int userId = 2131558929;
			
			// aapt resource value: 0x7f0d04db
			public const int viewAnimator = 2131559643;
			
			public const int viewAnimator1 = 2131558410;
			
			// aapt resource value: 0x7f0d04dc
			public const int view_pager = 2131559644;
			
			// aapt resource value: 0x7f0d04dd
			public const int wId_workOrderID = 2131559645;
			
			public const int webView1 = 2131558919;
			
			// aapt resource value: 0x7f0d04de
			public const int yesButton = 2131559646;
			
			// aapt resource value: 0x7f0d04df
			public const int yes_button = 2131559647;
			
			// aapt resource value: 0x7f0d04e0
			public const int txtDateTimePicker = 2131559648;
			
			// aapt resource value: 0x7f0d04e1
			public const int btnDateTimeSet = 2131559649;
			
			// aapt resource value: 0x7f0d04e2
			public const int btnDateTimeCancel = 2131559650;
			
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
			
			// aapt resource value: 0x7f03006b
			public const int act_asset_create_edit_v2 = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int act_asset_overview = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int act_assets = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int act_attribute_row = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int act_change_owner = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int act_completed_form = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int act_elongation = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int act_filter = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int act_masterOpForm = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int act_multi_asset_create = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int act_nfc_scanning = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int act_select_items = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int act_settings = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int act_splash = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int act_support_tools = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int Activity_FormAttachments = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int activity_logon_v2 = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int activity_view_pager_with_progress = 2130903164;
			
			// aapt resource value: 0x7f030001
			public const int add_attachment_layout = 2130903041;
			
			// aapt resource value: 0x7f03007d
			public const int asset_attribute_list = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int asset_child_assets_tab = 2130903166;
			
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
			
			// aapt resource value: 0x7f03007f
			public const int asset_overview_op_results = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int asset_overview_tab1 = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int asset_overview_tab3 = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int asset_overview_tab4 = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int assetlongclickcontext = 2130903171;
			
			// aapt resource value: 0x7f03000f
			public const int assets = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int assets_list_item_regular = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int assets_list_item_with_button = 2130903057;
			
			// aapt resource value: 0x7f030084
			public const int attachment_cell = 2130903172;
			
			// aapt resource value: 0x7f030012
			public const int attachment_thumbnail = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int barcode_overlay = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int batch_scanner_config = 2130903060;
			
			// aapt resource value: 0x7f030085
			public const int BluetoothManagementDialog = 2130903173;
			
			// aapt resource value: 0x7f030015
			public const int bulk_bluetooth = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int bulk_select = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int change_location = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int change_owner = 2130903064;
			
			// aapt resource value: 0x7f030086
			public const int child_row = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int ChildAssetDialog = 2130903175;
			
			// aapt resource value: 0x7f030019
			public const int chipid = 2130903065;
			
			// aapt resource value: 0x7f030088
			public const int chipid_act_v2 = 2130903176;
			
			// aapt resource value: 0x7f03001a
			public const int choose_asset = 2130903066;
			
			// aapt resource value: 0x7f030089
			public const int cm_button = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int cm_linearlayout = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int cm_linearlayout_nooptions = 2130903179;
			
			// aapt resource value: 0x7f03001b
			public const int completed_form = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int create_location = 2130903068;
			
			// aapt resource value: 0x7f03008c
			public const int createnew_location_v2 = 2130903180;
			
			// aapt resource value: 0x7f03001d
			public const int custom3buttonDialog = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int custom_datepicker = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int custom_datetimepicker = 2130903071;
			
			// aapt resource value: 0x7f03008d
			public const int custom_dialog = 2130903181;
			
			// aapt resource value: 0x7f030020
			public const int custom_spinner_item_layout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int CustomEditTextDialog = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int customers_list_item = 2130903074;
			
			// aapt resource value: 0x7f03008e
			public const int CustomMultiAssetItem = 2130903182;
			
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
			
			// aapt resource value: 0x7f03008f
			public const int DeviceList_Row = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int DeviceListDialog = 2130903184;
			
			// aapt resource value: 0x7f030029
			public const int deviceListItem = 2130903081;
			
			// aapt resource value: 0x7f030091
			public const int dg_notes = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int dialog_about = 2130903186;
			
			// aapt resource value: 0x7f030093
			public const int dialog_notice = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int dialog_ok = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int dialog_setinservice = 2130903189;
			
			// aapt resource value: 0x7f030096
			public const int dialog_yes_no = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int dialog_yesno = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int DialogConfirm = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int DialogContinue = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int DialogSignature = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int dlg_common_list = 2130903195;
			
			// aapt resource value: 0x7f03002a
			public const int drawer_list_item = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int elongation = 2130903083;
			
			// aapt resource value: 0x7f03009c
			public const int er_tables = 2130903196;
			
			// aapt resource value: 0x7f03002c
			public const int expandable_item = 2130903084;
			
			// aapt resource value: 0x7f03009d
			public const int fg_genericFormDetail = 2130903197;
			
			// aapt resource value: 0x7f03009e
			public const int field_checkbox = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int field_comboBox = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int field_date = 2130903200;
			
			// aapt resource value: 0x7f0300a1
			public const int field_edittext = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int field_label = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int field_signature = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int field_spinner = 2130903204;
			
			// aapt resource value: 0x7f03002d
			public const int fill_form_select_operation = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int form_attachments = 2130903086;
			
			// aapt resource value: 0x7f0300a5
			public const int form_in_progress = 2130903205;
			
			// aapt resource value: 0x7f03002f
			public const int form_in_progress_list_item = 2130903087;
			
			// aapt resource value: 0x7f0300a6
			public const int FormInProgressLineListView = 2130903206;
			
			// aapt resource value: 0x7f030030
			public const int forms_in_progress = 2130903088;
			
			// aapt resource value: 0x7f0300a7
			public const int fragment_sync = 2130903207;
			
			// aapt resource value: 0x7f0300a8
			public const int HtmlDialog = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int ic_dropdown_with_add_row = 2130903209;
			
			// aapt resource value: 0x7f0300aa
			public const int ic_n_text_row = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int ic_n_text_with_spinner_row = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int ic_single_button_row = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int ic_single_combobox_row = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int ic_single_switch_row = 2130903214;
			
			// aapt resource value: 0x7f0300af
			public const int ic_single_text_row = 2130903215;
			
			// aapt resource value: 0x7f0300b0
			public const int ic_spinner_dropdown_item = 2130903216;
			
			// aapt resource value: 0x7f0300b1
			public const int ic_template = 2130903217;
			
			// aapt resource value: 0x7f0300b2
			public const int ic_template_view = 2130903218;
			
			// aapt resource value: 0x7f0300b3
			public const int ImageDialog = 2130903219;
			
			// aapt resource value: 0x7f030031
			public const int ImageViewerLayout = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ImageViewerLayout2 = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int inputview = 2130903091;
			
			// aapt resource value: 0x7f0300b4
			public const int item_drawer_list = 2130903220;
			
			// aapt resource value: 0x7f0300b5
			public const int item_general_settings = 2130903221;
			
			// aapt resource value: 0x7f0300b6
			public const int item_spinner = 2130903222;
			
			// aapt resource value: 0x7f0300b7
			public const int item_spinner_dropdown = 2130903223;
			
			// aapt resource value: 0x7f030034
			public const int ItemSearchResultsListLayout = 2130903092;
			
			// aapt resource value: 0x7f0300b8
			public const int latest_op_result_cell_row = 2130903224;
			
			// aapt resource value: 0x7f030035
			public const int layout1 = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int linearlayout = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int linearlayout_save_cancel = 2130903095;
			
			// aapt resource value: 0x7f0300b9
			public const int list_assets = 2130903225;
			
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
			
			// aapt resource value: 0x7f0300ba
			public const int listitem_checkbox = 2130903226;
			
			// aapt resource value: 0x7f0300bb
			public const int listviewitem_search_box = 2130903227;
			
			// aapt resource value: 0x7f030046
			public const int logon = 2130903110;
			
			// aapt resource value: 0x7f0300bc
			public const int long_click_layout = 2130903228;
			
			// aapt resource value: 0x7f030047
			public const int long_click_popup_layout = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int long_click_popup_option = 2130903112;
			
			// aapt resource value: 0x7f0300bd
			public const int longClickButton = 2130903229;
			
			// aapt resource value: 0x7f0300be
			public const int lsv_completed_form_criteria = 2130903230;
			
			// aapt resource value: 0x7f030049
			public const int manageBtDialog = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int master_op_form = 2130903114;
			
			// aapt resource value: 0x7f0300bf
			public const int mp_menu_divider_item = 2130903231;
			
			// aapt resource value: 0x7f03004b
			public const int multiasset_create = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int multiasset_item = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int navdrawer_layout = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int nfc_scanner = 2130903118;
			
			// aapt resource value: 0x7f0300c0
			public const int overview_insp_cert_tab_2 = 2130903232;
			
			// aapt resource value: 0x7f03004f
			public const int phone = 2130903119;
			
			// aapt resource value: 0x7f0300c1
			public const int popup_edittext = 2130903233;
			
			// aapt resource value: 0x7f0300c2
			public const int PribeVioTip = 2130903234;
			
			// aapt resource value: 0x7f030050
			public const int RefreshLayout = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int reorder = 2130903121;
			
			// aapt resource value: 0x7f0300c3
			public const int row_file_attachment = 2130903235;
			
			// aapt resource value: 0x7f0300c4
			public const int rows_masterOpForm_SubForm = 2130903236;
			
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
			
			// aapt resource value: 0x7f0300c5
			public const int tables = 2130903237;
			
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
			
			// aapt resource value: 0x7f0300c6
			public const int TransferRecordRow = 2130903238;
			
			// aapt resource value: 0x7f0300c7
			public const int transferScreen = 2130903239;
			
			// aapt resource value: 0x7f0300c8
			public const int treeview_dialog = 2130903240;
			
			// aapt resource value: 0x7f0300c9
			public const int treeview_node = 2130903241;
			
			// aapt resource value: 0x7f0300ca
			public const int treeview_search = 2130903242;
			
			// aapt resource value: 0x7f030067
			public const int tutorialdialog = 2130903143;
			
			// aapt resource value: 0x7f0300cb
			public const int v2_inputlist_item = 2130903243;
			
			// aapt resource value: 0x7f030068
			public const int viewpager_layout = 2130903144;
			
			// aapt resource value: 0x7f0300cc
			public const int ZXingBarcodeOverlay = 2130903244;
			
			// aapt resource value: 0x7f030069
			public const int zxingscanneractivitylayout = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int zxingscannerfragmentlayout = 2130903146;
			
			// aapt resource value: 0x7f0300cd
			public const int ic_datetimepicker = 2130903245;
			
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
			
			// aapt resource value: 0x7f0c000f
			public const int BluetoothMenu = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int act_assets = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int action_bar = 2131492881;
			
			public const int actionbar_progress_wheel = 2131492864;
			
			// aapt resource value: 0x7f0c0012
			public const int actmenu_masterform = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int actmenu_select_screen = 2131492883;
			
			public const int asset_details_menu = 2131492865;
			
			public const int assets_actions = 2131492866;
			
			public const int barcode_icon = 2131492867;
			
			public const int batchscanner_actions = 2131492868;
			
			public const int bulk_actions = 2131492869;
			
			// aapt resource value: 0x7f0c0014
			public const int category_select_menu = 2131492884;
			
			public const int chip_scan_actions = 2131492870;
			
			// aapt resource value: 0x7f0c0015
			public const int common_actions = 2131492885;
			
			public const int completed_work_menu = 2131492871;
			
			public const int customer_selection_actions = 2131492872;
			
			public const int fill_form_actions = 2131492873;
			
			public const int form_attachments_actions = 2131492874;
			
			// aapt resource value: 0x7f0c0016
			public const int form_attachments_menu = 2131492886;
			
			public const int master_form_actions = 2131492875;
			
			// aapt resource value: 0x7f0c0017
			public const int menu = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int menu_completed_form = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int menu_fill_form = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int mnu_select_customer_sync = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int overview_menu = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int progress_refresh_menu = 2131492892;
			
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
			
			// aapt resource value: 0x7f050003
			public const int beep = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int done = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int error = 2131034117;
			
			public const int rick_astley = 2131034113;
			
			// aapt resource value: 0x7f050006
			public const int scan_ok_sound = 2131034118;
			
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
			
			// aapt resource value: 0x7f09002b
			public const int app_name = 2131296299;
			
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
