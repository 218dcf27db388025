#pragma warning disable 1591

namespace Android_SeriaPort {
	
	
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f070000
			public const int baojing = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int baojing_green = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int baojing_open = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int rs_icon = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int sb_huobi = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int YK_Icon = 2131165189;
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f090000
			public const int BarLayout = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int bt_ClearReturn = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int bt_Confirm_Burning_OK = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bt_Confirm_Clear_LastData = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int bt_IntSetingOK = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int bt_IntSetingReturn = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int bt_OK = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int bt_setClearOK = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int bt_SetingReturn = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int btn_left = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int btn_right = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int edit_pwd = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int edit_pwd3 = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int et_Basic_value_of_pollution_coefficient = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int et_BluetoothName = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int et_BoardNumber = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int et_BoardUpdateIntroduct = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int et_BurningSchedule = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int et_QieGeProtectiveTemp_BaoJing = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int et_QieGeProtectiveTemp_YuJing = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int et_SendPackgeCount = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int et_Temperature_Down_Protection_For_Stray_Pollution = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int et_TemperatureCoefficientCollimatorProtectiveMirror = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int et_TemperatureCoefficientCuttingProtectiveMirror = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int et_ZhunZhiProtectiveTemp_BaoJing = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int et_ZhunZhiProtectiveTemp_YuJing = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int img_AirPressureWarn = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int img_Device = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int img_line = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int imgQieGeWarn = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int imgSCanWarn = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int imgType = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int imgZhunZhiWarn = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int iv_title = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int iv_title_left = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int iv_title_right = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int layout_None = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int ll_title_left = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int lLayout_content = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int m_titBar = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int progressbar_GasPressure = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int progressbar_Humidity = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int progressbar_Temperature = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int progressbar_Warming = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int QieGeBaoHuJingBaoJing = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int rc_LogList = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int Rl_Clear_Alarm = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int Rl_clearError_setting = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int Rl_DeviceType = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int Rl_Exit = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int Rl_factory_setting = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int Rl_internal_setting = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int Rl_language = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int Rl_lens_type = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int Rl_Manufacturer_Advanced_Settings = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int rl_ReburningTheBoardProgram = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int Rl_Ruler = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int rl_title = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int rl_title_right = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int Rl_version_update = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int sp_BoardNumber = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int tabLayout = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int tabplager = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int titlebar = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int Titlebar_Factory = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int tv_cn = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int tv_en = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int tv_error = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int tv_error3 = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int tv_error_hint = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int tv_error_hint3 = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int tv_LogContent = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int tv_LogTime = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int tv_text_tixing = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int tv_title = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int tv_title_left = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int tv_title_right = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int tv_titleNoDependOnYline = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int tvBtAddress = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int tvBtName = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int tvCapture = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int tvChooseFromAlbum = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int tvDevice = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int tvLanuage = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int tvLensType = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int txt_4GICCID = 2131296342;
			
			// aapt resource value: 0x7f090057
			public const int txt_4GstateConnected = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int txt_AirPressure = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int txt_content = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int txt_content3 = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int txt_GasCylinder = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int txt_GasPressure = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int txt_Humidity = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int txt_Temperature = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int txt_title = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int txt_Version = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int txt_Warming = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int txtQieGeProtectiveAlarm = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int txtSCan = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int txtStatus = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int txtZhunZhiProtectiveAlarm = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int update_progress = 2131296358;
			
			// aapt resource value: 0x7f090067
			public const int ZhunZhiBaoHuJingBaojing = 2131296359;
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0b0100
			public const int dialog_text = 2131427584;
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0c0100
			public const int bluetooth_close_icon = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int bluetooth_icon = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int disalarm = 2131493122;
			
			// aapt resource value: 0x7f0c0103
			public const int disalarm_red = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int ic_guifang = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int ic_shebei = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int ic_wangluo1 = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int icon_meibian = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int icon_setting = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int icon_yunxinglizhuangtai = 2131493129;
			
			// aapt resource value: 0x7f0c010a
			public const int Image_CunShu = 2131493130;
			
			// aapt resource value: 0x7f0c010b
			public const int Image_DisConnectCunShu = 2131493131;
			
			// aapt resource value: 0x7f0c010c
			public const int wl = 2131493132;
			
			// aapt resource value: 0x7f0c010d
			public const int yl = 2131493133;
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0d0200
			public const int cancle = 2131558912;
			
			// aapt resource value: 0x7f0d0201
			public const int click_here_to_save = 2131558913;
			
			// aapt resource value: 0x7f0d0202
			public const int cmdc = 2131558914;
			
			// aapt resource value: 0x7f0d0203
			public const int cmdca = 2131558915;
			
			// aapt resource value: 0x7f0d0204
			public const int cmdcd = 2131558916;
			
			// aapt resource value: 0x7f0d0205
			public const int cmdce = 2131558917;
			
			// aapt resource value: 0x7f0d0206
			public const int ConnectFailure = 2131558918;
			
			// aapt resource value: 0x7f0d0207
			public const int downloading = 2131558919;
			
			// aapt resource value: 0x7f0d0208
			public const int gengxinbanben = 2131558920;
			
			// aapt resource value: 0x7f0d0209
			public const int gengxinbanben_no = 2131558921;
			
			// aapt resource value: 0x7f0d020a
			public const int GetClearMenuThreeData = 2131558922;
			
			// aapt resource value: 0x7f0d020b
			public const int GetExternalFilesDir_newApk_apk = 2131558923;
			
			// aapt resource value: 0x7f0d020c
			public const int GetNewestversioninformation_version_number = 2131558924;
			
			// aapt resource value: 0x7f0d020d
			public const int Getversioninformation_version = 2131558925;
			
			// aapt resource value: 0x7f0d020e
			public const int ID_AdvancedManufacturer = 2131558926;
			
			// aapt resource value: 0x7f0d020f
			public const int ID_AlreadyNewVersion = 2131558927;
			
			// aapt resource value: 0x7f0d0210
			public const int ID_BigVersion = 2131558928;
			
			// aapt resource value: 0x7f0d0211
			public const int ID_Burning = 2131558929;
			
			// aapt resource value: 0x7f0d0212
			public const int ID_Cleared = 2131558930;
			
			// aapt resource value: 0x7f0d0213
			public const int ID_CollimatorMirrorProtection = 2131558931;
			
			// aapt resource value: 0x7f0d0214
			public const int ID_CompleteTheSetting = 2131558932;
			
			// aapt resource value: 0x7f0d0215
			public const int ID_CompleteTheUpgrade = 2131558933;
			
			// aapt resource value: 0x7f0d0216
			public const int ID_CuttingProtectiveMirror = 2131558934;
			
			// aapt resource value: 0x7f0d0217
			public const int ID_Down_Protection_For_Straydust = 2131558935;
			
			// aapt resource value: 0x7f0d0218
			public const int ID_LastVersion = 2131558936;
			
			// aapt resource value: 0x7f0d0219
			public const int ID_MediumVersion = 2131558937;
			
			// aapt resource value: 0x7f0d021a
			public const int ID_Noconnected = 2131558938;
			
			// aapt resource value: 0x7f0d021b
			public const int ID_SettingText = 2131558939;
			
			// aapt resource value: 0x7f0d021c
			public const int ID_SmallVersion = 2131558940;
			
			// aapt resource value: 0x7f0d021d
			public const int ID_StartUpgrade = 2131558941;
			
			// aapt resource value: 0x7f0d021e
			public const int ID_Success = 2131558942;
			
			// aapt resource value: 0x7f0d021f
			public const int ID_SuppressionConstant = 2131558943;
			
			// aapt resource value: 0x7f0d0220
			public const int ID_ToSetTheaAalarmstatus = 2131558944;
			
			// aapt resource value: 0x7f0d0221
			public const int ID_update_BigDescription = 2131558945;
			
			// aapt resource value: 0x7f0d0222
			public const int ID_update_LastDescription = 2131558946;
			
			// aapt resource value: 0x7f0d0223
			public const int ID_update_MediumDescription = 2131558947;
			
			// aapt resource value: 0x7f0d0224
			public const int ID_update_SmallDescription = 2131558948;
			
			// aapt resource value: 0x7f0d0225
			public const int ID_UpgradeSuccessfully = 2131558949;
			
			// aapt resource value: 0x7f0d0226
			public const int Install = 2131558950;
			
			// aapt resource value: 0x7f0d0227
			public const int Lab_Connect_Start = 2131558951;
			
			// aapt resource value: 0x7f0d0228
			public const int Lab_Connect_Stop = 2131558952;
			
			// aapt resource value: 0x7f0d0229
			public const int Lab_First = 2131558953;
			
			// aapt resource value: 0x7f0d022a
			public const int Lab_GuangMinB = 2131558954;
			
			// aapt resource value: 0x7f0d022b
			public const int Lab_GuangMinB_BaoJing = 2131558955;
			
			// aapt resource value: 0x7f0d022c
			public const int Lab_GuangMinB_YuJing = 2131558956;
			
			// aapt resource value: 0x7f0d022d
			public const int Lab_IsClearReport = 2131558957;
			
			// aapt resource value: 0x7f0d022e
			public const int Lab_JiaoZhengProtective = 2131558958;
			
			// aapt resource value: 0x7f0d022f
			public const int Lab_JiaoZhengProtectiveTemperature = 2131558959;
			
			// aapt resource value: 0x7f0d0230
			public const int Lab_LogInfoBackToZero = 2131558960;
			
			// aapt resource value: 0x7f0d0231
			public const int Lab_LogInfoBackToZero_Cancel = 2131558961;
			
			// aapt resource value: 0x7f0d0232
			public const int Lab_Normal = 2131558962;
			
			// aapt resource value: 0x7f0d0233
			public const int Lab_PeakProbeWarning = 2131558963;
			
			// aapt resource value: 0x7f0d0234
			public const int Lab_QieGe_Protective_BaoJing = 2131558964;
			
			// aapt resource value: 0x7f0d0235
			public const int Lab_QieGe_Protective_Fault = 2131558965;
			
			// aapt resource value: 0x7f0d0236
			public const int Lab_QieGe_Protective_YuJing = 2131558966;
			
			// aapt resource value: 0x7f0d0237
			public const int Lab_QieGeProtective = 2131558967;
			
			// aapt resource value: 0x7f0d0238
			public const int Lab_QieGeProtectiveTemperature = 2131558968;
			
			// aapt resource value: 0x7f0d0239
			public const int Lab_Second = 2131558969;
			
			// aapt resource value: 0x7f0d023a
			public const int Lab_Third = 2131558970;
			
			// aapt resource value: 0x7f0d023b
			public const int Lab_TitleNoDependOnYline = 2131558971;
			
			// aapt resource value: 0x7f0d023c
			public const int Lab_TixingMessage = 2131558972;
			
			// aapt resource value: 0x7f0d023d
			public const int Lab_ZhunZhi_Protective_BaoJing = 2131558973;
			
			// aapt resource value: 0x7f0d023e
			public const int Lab_ZhunZhi_Protective_Fault = 2131558974;
			
			// aapt resource value: 0x7f0d023f
			public const int Lab_ZhunZhi_Protective_YuJing = 2131558975;
			
			// aapt resource value: 0x7f0d0240
			public const int latestedition_version = 2131558976;
			
			// aapt resource value: 0x7f0d0241
			public const int Main_Tip = 2131558977;
			
			// aapt resource value: 0x7f0d0242
			public const int Para_ErrorMsg = 2131558978;
			
			// aapt resource value: 0x7f0d0243
			public const int Para_Tip = 2131558979;
			
			// aapt resource value: 0x7f0d0244
			public const int ProtocolError = 2131558980;
			
			// aapt resource value: 0x7f0d0245
			public const int setting_activity_Restart = 2131558981;
			
			// aapt resource value: 0x7f0d0246
			public const int setting_Bigang = 2131558982;
			
			// aapt resource value: 0x7f0d0247
			public const int Setting_NL = 2131558983;
			
			// aapt resource value: 0x7f0d0248
			public const int Setting_PL = 2131558984;
			
			// aapt resource value: 0x7f0d0249
			public const int setting_rstong = 2131558985;
			
			// aapt resource value: 0x7f0d024a
			public const int String_BluetoothNameErro = 2131558986;
			
			// aapt resource value: 0x7f0d024b
			public const int String_BluetoothRestart = 2131558987;
			
			// aapt resource value: 0x7f0d024c
			public const int String_Connect = 2131558988;
			
			// aapt resource value: 0x7f0d024d
			public const int String_DisConnect = 2131558989;
			
			// aapt resource value: 0x7f0d024e
			public const int String_Factory = 2131558990;
			
			// aapt resource value: 0x7f0d024f
			public const int String_FactorySet = 2131558991;
			
			// aapt resource value: 0x7f0d0250
			public const int String_NotConnect = 2131558992;
			
			// aapt resource value: 0x7f0d0261
			public const int String_NumberErro = 2131559009;
			
			// aapt resource value: 0x7f0d0251
			public const int String_QueGeBaoHuWenDuBaoJing = 2131558993;
			
			// aapt resource value: 0x7f0d0252
			public const int String_QueGeBaoHuWenDuYuJing = 2131558994;
			
			// aapt resource value: 0x7f0d0253
			public const int String_Save = 2131558995;
			
			// aapt resource value: 0x7f0d0254
			public const int String_SaveingText = 2131558996;
			
			// aapt resource value: 0x7f0d0255
			public const int String_SaveSuccess = 2131558997;
			
			// aapt resource value: 0x7f0d0256
			public const int String_SaveSuccessToast = 2131558998;
			
			// aapt resource value: 0x7f0d0257
			public const int String_Setting = 2131558999;
			
			// aapt resource value: 0x7f0d0258
			public const int String_SheZhiChengGong = 2131559000;
			
			// aapt resource value: 0x7f0d0259
			public const int String_ZhunZhiBaoHuWenDuBaoJing = 2131559001;
			
			// aapt resource value: 0x7f0d025a
			public const int String_ZhunZhiBaoHuWenDuYuJing = 2131559002;
			
			// aapt resource value: 0x7f0d025b
			public const int TextDisconntString = 2131559003;
			
			// aapt resource value: 0x7f0d025c
			public const int TextHadConnect = 2131559004;
			
			// aapt resource value: 0x7f0d025d
			public const int TextReConntString = 2131559005;
			
			// aapt resource value: 0x7f0d025e
			public const int Timeout = 2131559006;
			
			// aapt resource value: 0x7f0d025f
			public const int txt_check = 2131559007;
			
			// aapt resource value: 0x7f0d0260
			public const int Update_Title = 2131559008;
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0e0000
			public const int transparentFrameWindowStyle = 2131623936;
		}
	}
}
#pragma warning restore 1591
