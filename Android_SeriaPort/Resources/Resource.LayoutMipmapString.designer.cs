#pragma warning disable 1591

namespace Android_SeriaPort {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int Activity_AdvancedManufacturerActivity = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int Activity_BlueActivity = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int Activity_ClearErrorlActivity = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int Activity_FactoryActivity = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int Activity_InternalActivity = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int Activity_MainActivity = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int browser_actions_context_menu_page = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int browser_actions_context_menu_row = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int custom_dialog = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int design_bottom_navigation_item = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int design_bottom_sheet_dialog = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int design_layout_snackbar = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int design_layout_snackbar_include = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int design_layout_tab_icon = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int design_layout_tab_text = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int design_menu_item_action_area = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int design_navigation_item = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int design_navigation_item_header = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int design_navigation_item_separator = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int design_navigation_item_subheader = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int design_navigation_menu = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int design_navigation_menu_item = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int design_text_input_password_icon = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int Dialog_edit_info = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int Dialog_edit_info_AdvancedManufacturer = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int Dialog_Progress = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int Dialog_select_deveceType = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int Dialog_select_laguage = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int Dialog_select_LeansType = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int Dialog_tixing_info = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int Fragment_Home = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int Fragment_Record = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int Fragment_Setting = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int Fragment_Value = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int mtrl_layout_snackbar = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int mtrl_layout_snackbar_include = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int MyControl_Title = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int MyControl_TitleBar = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int notification_action = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int notification_action_tombstone = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int notification_template_custom_big = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int notification_template_icon_group = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int notification_template_part_chronometer = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int notification_template_part_time = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int RecyclerItem_BuletoothLog = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int RecyclerItem_RecordLog = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int select_dialog_item_material = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int select_dialog_multichoice_material = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int select_dialog_singlechoice_material = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int support_simple_spinner_dropdown_item = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int UpdateBoardProgramActivity = 2131427406;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int BuleConnection = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int ic_launcher = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int ic_launcher_foreground = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int ic_launcher_round = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int ico_ble_refrsh = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int ico_blue = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int ico_blue_N = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int ico_blue_W = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int ico_Exit = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int ico_factory_setting = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int ico_home_one_sel = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int ico_home_one_unsel = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int ico_home_three_sel = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int ico_home_three_unsel = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int ico_home_two_sel = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int ico_home_two_unsel = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int ico_language = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int ico_model = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int ico_next = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int ico_null_alarm = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int ico_switch_close = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int ico_switch_open = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int ico_time = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int ico_title_back = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int ico_Tongxun_BaiSe = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int ico_Tongxun_HuangSe = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int ico_Tongxun_lvse = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int ico_update = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int Ruler = 2131492892;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0d00e9
			public const int abc_action_bar_home_description = 2131558633;
			
			// aapt resource value: 0x7f0d00ea
			public const int abc_action_bar_up_description = 2131558634;
			
			// aapt resource value: 0x7f0d00eb
			public const int abc_action_menu_overflow_description = 2131558635;
			
			// aapt resource value: 0x7f0d00ec
			public const int abc_action_mode_done = 2131558636;
			
			// aapt resource value: 0x7f0d00ee
			public const int abc_activitychooserview_choose_application = 2131558638;
			
			// aapt resource value: 0x7f0d00ed
			public const int abc_activity_chooser_view_see_all = 2131558637;
			
			// aapt resource value: 0x7f0d00ef
			public const int abc_capital_off = 2131558639;
			
			// aapt resource value: 0x7f0d00f0
			public const int abc_capital_on = 2131558640;
			
			// aapt resource value: 0x7f0d00f1
			public const int abc_menu_alt_shortcut_label = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int abc_menu_ctrl_shortcut_label = 2131558642;
			
			// aapt resource value: 0x7f0d00f3
			public const int abc_menu_delete_shortcut_label = 2131558643;
			
			// aapt resource value: 0x7f0d00f4
			public const int abc_menu_enter_shortcut_label = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int abc_menu_function_shortcut_label = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int abc_menu_meta_shortcut_label = 2131558646;
			
			// aapt resource value: 0x7f0d00f7
			public const int abc_menu_shift_shortcut_label = 2131558647;
			
			// aapt resource value: 0x7f0d00f8
			public const int abc_menu_space_shortcut_label = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int abc_menu_sym_shortcut_label = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int abc_prepend_shortcut_label = 2131558650;
			
			// aapt resource value: 0x7f0d00fc
			public const int abc_searchview_description_clear = 2131558652;
			
			// aapt resource value: 0x7f0d00fd
			public const int abc_searchview_description_query = 2131558653;
			
			// aapt resource value: 0x7f0d00fe
			public const int abc_searchview_description_search = 2131558654;
			
			// aapt resource value: 0x7f0d00ff
			public const int abc_searchview_description_submit = 2131558655;
			
			// aapt resource value: 0x7f0d0100
			public const int abc_searchview_description_voice = 2131558656;
			
			// aapt resource value: 0x7f0d00fb
			public const int abc_search_hint = 2131558651;
			
			// aapt resource value: 0x7f0d0101
			public const int abc_shareactionprovider_share_with = 2131558657;
			
			// aapt resource value: 0x7f0d0102
			public const int abc_shareactionprovider_share_with_application = 2131558658;
			
			// aapt resource value: 0x7f0d0103
			public const int abc_toolbar_collapse_description = 2131558659;
			
			// aapt resource value: 0x7f0d0000
			public const int Abnormal_Air_Leakage = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int Abnormal_collision_has_been_alarm = 2131558401;
			
			// aapt resource value: 0x7f0d0104
			public const int action_settings = 2131558660;
			
			// aapt resource value: 0x7f0d0002
			public const int AirLeakageAlarmDelay = 2131558402;
			
			// aapt resource value: 0x7f0d0105
			public const int air_leakage_text = 2131558661;
			
			// aapt resource value: 0x7f0d0003
			public const int Alarm_Clear_Failed = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int Alarm_Clear_Success = 2131558404;
			
			// aapt resource value: 0x7f0d0106
			public const int alarm_record_text = 2131558662;
			
			// aapt resource value: 0x7f0d0005
			public const int AllSettings = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int Aperture_Temperature = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int Aperture_temperature_alarm = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int Aperture_temperature_alarm_threshold = 2131558408;
			
			// aapt resource value: 0x7f0d0109
			public const int appbar_scrolling_view_behavior = 2131558665;
			
			// aapt resource value: 0x7f0d0107
			public const int app_name = 2131558663;
			
			// aapt resource value: 0x7f0d0108
			public const int app_title_name = 2131558664;
			
			// aapt resource value: 0x7f0d0009
			public const int Basic_value_of_pollution_coefficient = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int BlueLengthError = 2131558410;
			
			// aapt resource value: 0x7f0d000d
			public const int Bluetooth_device = 2131558413;
			
			// aapt resource value: 0x7f0d000b
			public const int Bluetooth_Mode_Not_Turned_OnCurrentIs4G = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int Bluetooth_Name = 2131558412;
			
			// aapt resource value: 0x7f0d010a
			public const int blue_name_text = 2131558666;
			
			// aapt resource value: 0x7f0d000e
			public const int BoardNumber = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int BoardUpdateIntroduct = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int BoardVision1Introduct = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int BoardVision1Name = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int BoardVision2Introduct = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int BoardVision2Name = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int BoardVision3Introduct = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int BoardVision3Name = 2131558421;
			
			// aapt resource value: 0x7f0d0016
			public const int BoardVision4Introduct = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int BoardVision4Name = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int Board_Program_Version = 2131558424;
			
			// aapt resource value: 0x7f0d010b
			public const int bottom_sheet_behavior = 2131558667;
			
			// aapt resource value: 0x7f0d0019
			public const int BreakSuccess_device = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int BuletoothLog_Break = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int BuletoothLog_Link = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int BurningSchedule = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int Call_The_Police_Function_Set = 2131558429;
			
			// aapt resource value: 0x7f0d010d
			public const int cancel = 2131558669;
			
			// aapt resource value: 0x7f0d001e
			public const int Chamber_humidity = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int Chamber_humidity_alarm_threshold = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int Chamber_temperature = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int Chamber_temperature_alarm_threshold = 2131558433;
			
			// aapt resource value: 0x7f0d010e
			public const int character_counter_content_description = 2131558670;
			
			// aapt resource value: 0x7f0d010f
			public const int character_counter_pattern = 2131558671;
			
			// aapt resource value: 0x7f0d0110
			public const int china_text = 2131558672;
			
			// aapt resource value: 0x7f0d0022
			public const int Clear_alarm = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int Close = 2131558435;
			
			// aapt resource value: 0x7f0d0111
			public const int closed_text = 2131558673;
			
			// aapt resource value: 0x7f0d0026
			public const int Collimation_protection_mirror_alarm = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int Collimation_protection_mirror_alarm_threshold = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int Collimation_protection_mirror_warning_threshold = 2131558440;
			
			// aapt resource value: 0x7f0d0024
			public const int Collimation_Protective_Mirror = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int Collimation_Protective_Mirror_Temperature = 2131558437;
			
			// aapt resource value: 0x7f0d002a
			public const int Collimator_protection_mirror_has_alarm_temperature = 2131558442;
			
			// aapt resource value: 0x7f0d0029
			public const int Collimator_Temperature = 2131558441;
			
			// aapt resource value: 0x7f0d002c
			public const int Collision_alarm = 2131558444;
			
			// aapt resource value: 0x7f0d002b
			public const int Collision_Detection = 2131558443;
			
			// aapt resource value: 0x7f0d002e
			public const int Collision_detection_collision = 2131558446;
			
			// aapt resource value: 0x7f0d002d
			public const int Collision_detection_No_collision = 2131558445;
			
			// aapt resource value: 0x7f0d0112
			public const int confirm = 2131558674;
			
			// aapt resource value: 0x7f0d002f
			public const int ConfirmSet = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int Confirm_Burning = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int Confirm_Clear_LastData = 2131558449;
			
			// aapt resource value: 0x7f0d0113
			public const int connectingDk = 2131558675;
			
			// aapt resource value: 0x7f0d0032
			public const int ConnectingSuccess_device = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int Connecting_device = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int ConnectionDisconnectedAndExit = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int Connection_Error_Check_If_The_Mobile_Network = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int ContactDetectionAlarm = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int Contact_Detection = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int Contact_detection_in_contact = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int Contact_detection_not_in_contact = 2131558457;
			
			// aapt resource value: 0x7f0d0114
			public const int copy_toast_msg = 2131558676;
			
			// aapt resource value: 0x7f0d003a
			public const int Current_Bluetooth_name = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int Current_Connection_Mode_4G_Communication_Mode = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int Current_Connection_Mode_Bluetooth_Mode = 2131558460;
			
			// aapt resource value: 0x7f0d003e
			public const int CuttingAir_alarm = 2131558462;
			
			// aapt resource value: 0x7f0d003d
			public const int CuttingAir_Temperature = 2131558461;
			
			// aapt resource value: 0x7f0d003f
			public const int Cutting_Mirror_Temperature = 2131558463;
			
			// aapt resource value: 0x7f0d0042
			public const int Cutting_pressure_detection_has_triggered_an_alarm = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int Cutting_protection_mirror_alarm = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int Cutting_protection_mirror_alarm_threshold = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int Cutting_protection_mirror_has_alarm_temperature = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int Cutting_protection_mirror_warning_threshold = 2131558470;
			
			// aapt resource value: 0x7f0d0040
			public const int Cutting_Protective_Mirror = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int Cutting_Protective_Mirror_Temperature = 2131558465;
			
			// aapt resource value: 0x7f0d010c
			public const int c_tep_text = 2131558668;
			
			// aapt resource value: 0x7f0d0047
			public const int Data_packet_cleared_successfully = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int Determine_settings = 2131558472;
			
			// aapt resource value: 0x7f0d0115
			public const int device_type_one_text = 2131558677;
			
			// aapt resource value: 0x7f0d0116
			public const int device_type_text = 2131558678;
			
			// aapt resource value: 0x7f0d0117
			public const int device_type_two_text = 2131558679;
			
			// aapt resource value: 0x7f0d0118
			public const int dialog_share = 2131558680;
			
			// aapt resource value: 0x7f0d0049
			public const int Disconnect = 2131558473;
			
			// aapt resource value: 0x7f0d004b
			public const int Disconnecting = 2131558475;
			
			// aapt resource value: 0x7f0d004a
			public const int DisconnectRightText = 2131558474;
			
			// aapt resource value: 0x7f0d004c
			public const int Down_Protection_For_Stray_Pollution = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int Down_Protection_For_Stray_Pollution_Alarm = 2131558477;
			
			// aapt resource value: 0x7f0d004f
			public const int Down_Protection_For_Stray_Pollution_alarm_KaiGuan = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int Down_Protection_For_Stray_Pollution_alarm_threshold = 2131558480;
			
			// aapt resource value: 0x7f0d004e
			public const int Down_Protection_For_Stray_Pollution_Warning = 2131558478;
			
			// aapt resource value: 0x7f0d0051
			public const int Down_Protection_For_Stray_Pollution_warning_threshold = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int Drawer = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int DrawerOpen = 2131558483;
			
			// aapt resource value: 0x7f0d0055
			public const int Drawer_abnormality_has_been_alarm = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int Drawer_position_detection_alarm = 2131558486;
			
			// aapt resource value: 0x7f0d0054
			public const int Drawer_Status = 2131558484;
			
			// aapt resource value: 0x7f0d0057
			public const int Electronic_Ruler = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int Electronic_Ruler_Is_Zero = 2131558488;
			
			// aapt resource value: 0x7f0d0119
			public const int english_text = 2131558681;
			
			// aapt resource value: 0x7f0d0059
			public const int ErrorChuanGanQi = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int ErrorChuanGanQiBaoJing = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int ErrorChuanGanQiYuJing = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int ErrorJuJiao = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int ErrorJuJiaoBaoJing = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int ErrorJuJiaoProtective = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int ErrorJuJiaoProtectiveBaoJing = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int ErrorJuJiaoProtectiveYuJing = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int ErrorJuJiaoYuJing = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int ErrorQieGe = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int ErrorQieGeBaoJing = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int ErrorQieGeYuJing = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int ErrorZhunZhi = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int ErrorZhunZhiBaoJing = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int ErrorZhunZhiYuJing = 2131558503;
			
			// aapt resource value: 0x7f0d011a
			public const int exception_text = 2131558682;
			
			// aapt resource value: 0x7f0d011b
			public const int exit_app = 2131558683;
			
			// aapt resource value: 0x7f0d011c
			public const int exit_app_text = 2131558684;
			
			// aapt resource value: 0x7f0d011d
			public const int fab_transformation_scrim_behavior = 2131558685;
			
			// aapt resource value: 0x7f0d011e
			public const int fab_transformation_sheet_behavior = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int factory_setting_text = 2131558687;
			
			// aapt resource value: 0x7f0d0120
			public const int fallback_menu_item_copy_link = 2131558688;
			
			// aapt resource value: 0x7f0d0121
			public const int fallback_menu_item_open_in_browser = 2131558689;
			
			// aapt resource value: 0x7f0d0122
			public const int fallback_menu_item_share_link = 2131558690;
			
			// aapt resource value: 0x7f0d0068
			public const int FileTransferFailed = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int Firmware_upgrade_successfully = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int Focused_mirror_alarm_threshold = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int Focused_mirror_warning_threshold = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int Focused_protective_mirror_alarm_threshold = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int Focused_protective_mirror_warning_threshold = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int Focusing_Mirror = 2131558510;
			
			// aapt resource value: 0x7f0d0072
			public const int Focusing_mirror_alarm = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int Focusing_mirror_alarm_temperature = 2131558515;
			
			// aapt resource value: 0x7f0d006f
			public const int Focusing_Mirror_Temperature = 2131558511;
			
			// aapt resource value: 0x7f0d0070
			public const int Focusing_Protective_Mirror = 2131558512;
			
			// aapt resource value: 0x7f0d0074
			public const int Focusing_protective_mirror_alarm = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int Focusing_protective_mirror_alarm_temperature = 2131558517;
			
			// aapt resource value: 0x7f0d0071
			public const int Focusing_Protective_Mirror_Temperature = 2131558513;
			
			// aapt resource value: 0x7f0d0076
			public const int G4_Board_Card_Number = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int G4_Cannot_Recognize_Device_Name = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int G4_Module_Card_Number = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int GuangMinA_Value = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int GuangMinB_Value = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int HasContacted = 2131558523;
			
			// aapt resource value: 0x7f0d0123
			public const int hello = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int hide_bottom_view_on_scroll_behavior = 2131558692;
			
			// aapt resource value: 0x7f0d0125
			public const int home_cutting_eight_text = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int home_cutting_five_text = 2131558694;
			
			// aapt resource value: 0x7f0d0127
			public const int home_cutting_four_text = 2131558695;
			
			// aapt resource value: 0x7f0d0128
			public const int home_cutting_one_text = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int home_cutting_seven_text = 2131558697;
			
			// aapt resource value: 0x7f0d012a
			public const int home_cutting_six_text = 2131558698;
			
			// aapt resource value: 0x7f0d012b
			public const int home_cutting_three_text = 2131558699;
			
			// aapt resource value: 0x7f0d012c
			public const int home_cutting_two_text = 2131558700;
			
			// aapt resource value: 0x7f0d012d
			public const int home_tab_one_text = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int home_tab_three_text = 2131558702;
			
			// aapt resource value: 0x7f0d012f
			public const int home_tab_two_text = 2131558703;
			
			// aapt resource value: 0x7f0d007c
			public const int InletGasPressureAlarmThreshold = 2131558524;
			
			// aapt resource value: 0x7f0d0130
			public const int input_factory_pswf_text = 2131558704;
			
			// aapt resource value: 0x7f0d007d
			public const int Inside_Temperature_Set = 2131558525;
			
			// aapt resource value: 0x7f0d0081
			public const int Intake_air_pressure_alarm_threshold = 2131558529;
			
			// aapt resource value: 0x7f0d007e
			public const int Intake_Air_Pressure_Detection = 2131558526;
			
			// aapt resource value: 0x7f0d0082
			public const int Intake_air_pressure_detection_alarm = 2131558530;
			
			// aapt resource value: 0x7f0d007f
			public const int Intake_Gas_Pressure_Value = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int Intake_Pressure_Value = 2131558528;
			
			// aapt resource value: 0x7f0d0083
			public const int Internal_Chamber_Humidity = 2131558531;
			
			// aapt resource value: 0x7f0d0088
			public const int Internal_chamber_humidity_alarm = 2131558536;
			
			// aapt resource value: 0x7f0d0084
			public const int Internal_Chamber_Temperature = 2131558532;
			
			// aapt resource value: 0x7f0d0089
			public const int Internal_chamber_temperature_alarm = 2131558537;
			
			// aapt resource value: 0x7f0d0085
			public const int Internal_Humidity_Of_The_Cavity = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int Internal_Of_The_Cavity = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int Internal_Temperature_Of_The_Cavity = 2131558535;
			
			// aapt resource value: 0x7f0d008a
			public const int It_is_currently_the_XXX_version = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int Language_change = 2131558539;
			
			// aapt resource value: 0x7f0d0131
			public const int language_text = 2131558705;
			
			// aapt resource value: 0x7f0d008c
			public const int LeakageAlarmThreshold = 2131558540;
			
			// aapt resource value: 0x7f0d008e
			public const int Leakage_detection_alarm = 2131558542;
			
			// aapt resource value: 0x7f0d008d
			public const int Leakage_Monitoring = 2131558541;
			
			// aapt resource value: 0x7f0d0132
			public const int lens_type_one_text = 2131558706;
			
			// aapt resource value: 0x7f0d0133
			public const int lens_type_text = 2131558707;
			
			// aapt resource value: 0x7f0d0134
			public const int lens_type_two_text = 2131558708;
			
			// aapt resource value: 0x7f0d0091
			public const int Manufacturer_Advanced_Settings = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int Manufacturer_Advanced_Settings_Password = 2131558546;
			
			// aapt resource value: 0x7f0d008f
			public const int MQ_Cutting_Mirror_Temperature = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int MQ_Focusing_Mirror_Temperature = 2131558544;
			
			// aapt resource value: 0x7f0d0135
			public const int mtrl_chip_close_icon_content_description = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int normal_text = 2131558710;
			
			// aapt resource value: 0x7f0d0095
			public const int Nozzle_alarm = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int Nozzle_has_alarm_temperature = 2131558550;
			
			// aapt resource value: 0x7f0d0093
			public const int No_Connected = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int No_Contact = 2131558548;
			
			// aapt resource value: 0x7f0d0137
			public const int null_alarm_info_text = 2131558711;
			
			// aapt resource value: 0x7f0d0097
			public const int Open = 2131558551;
			
			// aapt resource value: 0x7f0d0138
			public const int password_toggle_content_description = 2131558712;
			
			// aapt resource value: 0x7f0d0139
			public const int path_password_eye = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int path_password_eye_mask_strike_through = 2131558714;
			
			// aapt resource value: 0x7f0d013b
			public const int path_password_eye_mask_visible = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int path_password_strike_through = 2131558716;
			
			// aapt resource value: 0x7f0d0098
			public const int Performing_electronic_ruler_zero_calibration = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int Please_confirm_whether_to_replace_it = 2131558553;
			
			// aapt resource value: 0x7f0d009c
			public const int Please_enter_the_alarm_temperature_threshold = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int Please_enter_the_aperture_temperature_threshold = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int Please_enter_the_chamber_humidity_threshold = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int Please_enter_the_chamber_temperature_threshold = 2131558559;
			
			// aapt resource value: 0x7f0d009a
			public const int Please_enter_the_Down_Protection_For_Stray_Pollution_alarm_threshold = 2131558554;
			
			// aapt resource value: 0x7f0d00a0
			public const int Please_enter_the_intake_air_pressure_alarm_threshold = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int Please_enter_the_temperature_coefficient = 2131558561;
			
			// aapt resource value: 0x7f0d009b
			public const int Please_enter_the_Upper_Protection_For_Stray_Pollution_alarm_threshold = 2131558555;
			
			// aapt resource value: 0x7f0d00a2
			public const int Please_enter_the_warning_temperature_threshold = 2131558562;
			
			// aapt resource value: 0x7f0d013d
			public const int please_pswd_text = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int pswd_error_text = 2131558718;
			
			// aapt resource value: 0x7f0d00a3
			public const int ReburningTheBoardProgram = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int Reminder_message = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int Return_to_the_main_interface = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int Scanning = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int ScanningBegin = 2131558567;
			
			// aapt resource value: 0x7f0d013f
			public const int search_menu_title = 2131558719;
			
			// aapt resource value: 0x7f0d00a9
			public const int Sending_data_packet = 2131558569;
			
			// aapt resource value: 0x7f0d00a8
			public const int SendPackgeCount = 2131558568;
			
			// aapt resource value: 0x7f0d00ab
			public const int Sensor_mirror_alarm_threshold = 2131558571;
			
			// aapt resource value: 0x7f0d00aa
			public const int Sensor_Mirror_Temperature = 2131558570;
			
			// aapt resource value: 0x7f0d00ac
			public const int Sensor_mirror_warning_threshold = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int SetChuanGanQiBaoJingTemp = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int SetChuanGanQiYuJingTemp = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int SetConfiguration = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int SetDown_Protection_For_Stray_Pollution_BaoJing = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int SetDown_Protection_For_Stray_Pollution_YuJing = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int SetJujiaoBaoJingTemp = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int SetJujiaoJingTemp = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int SetQieGeBaoJingTemp = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int SetQieGeJingTemp = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int SetTempYouHua = 2131558582;
			
			// aapt resource value: 0x7f0d00bb
			public const int Settingfailed = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int SettingsComplete = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int SettingsCompleteAndRestart = 2131558589;
			
			// aapt resource value: 0x7f0d00b7
			public const int SetUpper_Protection_For_Stray_Pollution_BaoJing = 2131558583;
			
			// aapt resource value: 0x7f0d00b8
			public const int SetUpper_Protection_For_Stray_Pollution_YuJing = 2131558584;
			
			// aapt resource value: 0x7f0d00b9
			public const int SetZhunZhiBaoJingTemp = 2131558585;
			
			// aapt resource value: 0x7f0d00ba
			public const int SetZhunZhiJingTemp = 2131558586;
			
			// aapt resource value: 0x7f0d00be
			public const int Start_Sending_data_packet = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int Start_Upgrading_firmware = 2131558591;
			
			// aapt resource value: 0x7f0d0140
			public const int state_detection_text = 2131558720;
			
			// aapt resource value: 0x7f0d00c0
			public const int Status = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int Status_Abnormal = 2131558593;
			
			// aapt resource value: 0x7f0d00c2
			public const int Status_Alarm = 2131558594;
			
			// aapt resource value: 0x7f0d0141
			public const int status_bar_notification_info_overflow = 2131558721;
			
			// aapt resource value: 0x7f0d00c3
			public const int Status_Close = 2131558595;
			
			// aapt resource value: 0x7f0d00c4
			public const int Status_Normal = 2131558596;
			
			// aapt resource value: 0x7f0d00c5
			public const int Status_Open = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int TemperatureCoefficientCollimatorProtectiveMirror = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int TemperatureCoefficientCuttingAir = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int TemperatureCoefficientCuttingProtectiveMirror = 2131558600;
			
			// aapt resource value: 0x7f0d00c9
			public const int TemperatureCoefficientFocusingMirror = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int TemperatureCoefficientFocusingProtectiveMirror = 2131558602;
			
			// aapt resource value: 0x7f0d00cb
			public const int TemperatureCoefficientSensorMirror = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int Temperature_Down_Protection_For_Stray_Pollution = 2131558604;
			
			// aapt resource value: 0x7f0d00cd
			public const int Temperature_Upper_Protection_For_Stray_Pollution = 2131558605;
			
			// aapt resource value: 0x7f0d0142
			public const int temp_optinize_text = 2131558722;
			
			// aapt resource value: 0x7f0d00d0
			public const int The_air_leakage_detection_has_triggered_an_alarm = 2131558608;
			
			// aapt resource value: 0x7f0d00ce
			public const int The_GuangMinA_has_been_alarm = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int The_GuangMinB_has_been_alarm = 2131558607;
			
			// aapt resource value: 0x7f0d0143
			public const int time_text = 2131558723;
			
			// aapt resource value: 0x7f0d00d1
			public const int Unable_to_find_the_update_program = 2131558609;
			
			// aapt resource value: 0x7f0d00d2
			public const int Unknown_device = 2131558610;
			
			// aapt resource value: 0x7f0d00d3
			public const int Update_CurrentVersion = 2131558611;
			
			// aapt resource value: 0x7f0d00d4
			public const int Update_Download = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int Update_ErrorCannotConnect = 2131558613;
			
			// aapt resource value: 0x7f0d00d6
			public const int Update_ErrorMobileNetwork = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int Update_ErrorTimeOut = 2131558615;
			
			// aapt resource value: 0x7f0d00d8
			public const int Update_Install = 2131558616;
			
			// aapt resource value: 0x7f0d00d9
			public const int Update_NewNewVersion = 2131558617;
			
			// aapt resource value: 0x7f0d00da
			public const int Update_NewVersion = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int Update_Nexttime = 2131558619;
			
			// aapt resource value: 0x7f0d00dc
			public const int Update_NoUpdate = 2131558620;
			
			// aapt resource value: 0x7f0d00dd
			public const int Update_SaveFile = 2131558621;
			
			// aapt resource value: 0x7f0d00de
			public const int Update_Software = 2131558622;
			
			// aapt resource value: 0x7f0d00df
			public const int Upgrading_firmware = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int Upper_Protection_For_Stray_Pollution = 2131558624;
			
			// aapt resource value: 0x7f0d00e1
			public const int Upper_Protection_For_Stray_Pollution_Alarm = 2131558625;
			
			// aapt resource value: 0x7f0d00e3
			public const int Upper_Protection_For_Stray_Pollution_alarm_KaiGuan = 2131558627;
			
			// aapt resource value: 0x7f0d00e4
			public const int Upper_Protection_For_Stray_Pollution_alarm_threshold = 2131558628;
			
			// aapt resource value: 0x7f0d00e2
			public const int Upper_Protection_For_Stray_Pollution_Warning = 2131558626;
			
			// aapt resource value: 0x7f0d00e5
			public const int Upper_Protection_For_Stray_Pollution_warning_threshold = 2131558629;
			
			// aapt resource value: 0x7f0d0144
			public const int vesion_update_text = 2131558724;
			
			// aapt resource value: 0x7f0d00e6
			public const int Whether_to_eliminate_the_alarm = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int YiConnection = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int You_have_cancelled_the_cancellation_of_the_alarm = 2131558632;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
