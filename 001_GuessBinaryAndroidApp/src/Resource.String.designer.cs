#pragma warning disable 1591

namespace GuessBinaryAndroidApp {
	
	
	/// <summary>
	///  Helper class which generates resource IDs
	/// </summary>
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f08010c
			public const int AchievementView = 2131230988;
			
			// aapt resource value: 0x7f08003b
			public const int ApplicationName = 2131230779;
			
			// aapt resource value: 0x7f080085
			public const int CancelDemoButtonText = 2131230853;
			
			// aapt resource value: 0x7f08010e
			public const int CategoryView = 2131230990;
			
			// aapt resource value: 0x7f080082
			public const int CheckButtonText = 2131230850;
			
			// aapt resource value: 0x7f080086
			public const int DoneButtonText = 2131230854;
			
			// aapt resource value: 0x7f080084
			public const int ExplainButtonText = 2131230852;
			
			// aapt resource value: 0x7f080104
			public const int ExplainView = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int GuessView = 2131230981;
			
			// aapt resource value: 0x7f08003a
			public const int Hello = 2131230778;
			
			// aapt resource value: 0x7f08010a
			public const int InfoView = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int LeaderboardView = 2131230987;
			
			// aapt resource value: 0x7f08007e
			public const int OkButtonText = 2131230846;
			
			// aapt resource value: 0x7f080107
			public const int PurchaseView = 2131230983;
			
			// aapt resource value: 0x7f08007f
			public const int RestartButtonText = 2131230847;
			
			// aapt resource value: 0x7f080083
			public const int ResultButtonText = 2131230851;
			
			// aapt resource value: 0x7f080106
			public const int ResultView = 2131230982;
			
			// aapt resource value: 0x7f08010d
			public const int SetupView = 2131230989;
			
			// aapt resource value: 0x7f080080
			public const int ShareButtonTextCorrect = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int ShareButtonTextIncorrect = 2131230849;
			
			// aapt resource value: 0x7f080109
			public const int SplashView = 2131230985;
			
			// aapt resource value: 0x7f08007d
			public const int StartButtonText = 2131230845;
			
			// aapt resource value: 0x7f080108
			public const int TutorialView = 2131230984;
			
			// aapt resource value: 0x7f080006
			public const int abc_action_bar_home_description = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int abc_action_bar_home_description_format = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int abc_action_bar_home_subtitle_description_format = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int abc_action_bar_up_description = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int abc_action_menu_overflow_description = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int abc_action_mode_done = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int abc_activity_chooser_view_see_all = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int abc_activitychooserview_choose_application = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int abc_searchview_description_clear = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int abc_searchview_description_query = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int abc_searchview_description_search = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int abc_searchview_description_submit = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int abc_searchview_description_voice = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int abc_shareactionprovider_share_with = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int abc_shareactionprovider_share_with_application = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int abc_toolbar_collapse_description = 2131230741;
			
			// aapt resource value: 0x7f080018
			public const int accept = 2131230744;
			
			// aapt resource value: 0x7f08005c
			public const int achievement = 2131230812;
			
			// aapt resource value: 0x7f08007a
			public const int achievementScreenBothUnlockable = 2131230842;
			
			// aapt resource value: 0x7f08007c
			public const int achievementScreenNumericalUnlockable = 2131230844;
			
			// aapt resource value: 0x7f08007b
			public const int achievementScreenOneUnlockable = 2131230843;
			
			// aapt resource value: 0x7f080111
			public const int achievement_binary_12bit_assisted = 2131230993;
			
			// aapt resource value: 0x7f08011b
			public const int achievement_binary_12bit_insane = 2131231003;
			
			// aapt resource value: 0x7f080116
			public const int achievement_binary_12bit_pure = 2131230998;
			
			// aapt resource value: 0x7f080112
			public const int achievement_binary_16bit_assisted = 2131230994;
			
			// aapt resource value: 0x7f08011c
			public const int achievement_binary_16bit_insane = 2131231004;
			
			// aapt resource value: 0x7f080117
			public const int achievement_binary_16bit_pure = 2131230999;
			
			// aapt resource value: 0x7f080113
			public const int achievement_binary_24bit_assisted = 2131230995;
			
			// aapt resource value: 0x7f08011d
			public const int achievement_binary_24bit_insane = 2131231005;
			
			// aapt resource value: 0x7f080118
			public const int achievement_binary_24bit_pure = 2131231000;
			
			// aapt resource value: 0x7f080114
			public const int achievement_binary_32bit_assisted = 2131230996;
			
			// aapt resource value: 0x7f08011e
			public const int achievement_binary_32bit_insane = 2131231006;
			
			// aapt resource value: 0x7f080119
			public const int achievement_binary_32bit_pure = 2131231001;
			
			// aapt resource value: 0x7f080110
			public const int achievement_binary_8bit_assisted = 2131230992;
			
			// aapt resource value: 0x7f08011a
			public const int achievement_binary_8bit_insane = 2131231002;
			
			// aapt resource value: 0x7f080115
			public const int achievement_binary_8bit_pure = 2131230997;
			
			// aapt resource value: 0x7f08012f
			public const int achievement_hexadecimal_12bit_assisted = 2131231023;
			
			// aapt resource value: 0x7f080139
			public const int achievement_hexadecimal_12bit_insane = 2131231033;
			
			// aapt resource value: 0x7f080134
			public const int achievement_hexadecimal_12bit_pure = 2131231028;
			
			// aapt resource value: 0x7f080130
			public const int achievement_hexadecimal_16bit_assisted = 2131231024;
			
			// aapt resource value: 0x7f08013a
			public const int achievement_hexadecimal_16bit_insane = 2131231034;
			
			// aapt resource value: 0x7f080135
			public const int achievement_hexadecimal_16bit_pure = 2131231029;
			
			// aapt resource value: 0x7f080131
			public const int achievement_hexadecimal_24bit_assisted = 2131231025;
			
			// aapt resource value: 0x7f08013b
			public const int achievement_hexadecimal_24bit_insane = 2131231035;
			
			// aapt resource value: 0x7f080136
			public const int achievement_hexadecimal_24bit_pure = 2131231030;
			
			// aapt resource value: 0x7f080132
			public const int achievement_hexadecimal_32bit_assisted = 2131231026;
			
			// aapt resource value: 0x7f08013c
			public const int achievement_hexadecimal_32bit_insane = 2131231036;
			
			// aapt resource value: 0x7f080137
			public const int achievement_hexadecimal_32bit_pure = 2131231031;
			
			// aapt resource value: 0x7f08012e
			public const int achievement_hexadecimal_8bit_assisted = 2131231022;
			
			// aapt resource value: 0x7f080138
			public const int achievement_hexadecimal_8bit_insane = 2131231032;
			
			// aapt resource value: 0x7f080133
			public const int achievement_hexadecimal_8bit_pure = 2131231027;
			
			// aapt resource value: 0x7f08005f
			public const int achievement_name = 2131230815;
			
			// aapt resource value: 0x7f080120
			public const int achievement_quaternary_12bit_assisted = 2131231008;
			
			// aapt resource value: 0x7f08012a
			public const int achievement_quaternary_12bit_insane = 2131231018;
			
			// aapt resource value: 0x7f080125
			public const int achievement_quaternary_12bit_pure = 2131231013;
			
			// aapt resource value: 0x7f080121
			public const int achievement_quaternary_16bit_assisted = 2131231009;
			
			// aapt resource value: 0x7f08012b
			public const int achievement_quaternary_16bit_insane = 2131231019;
			
			// aapt resource value: 0x7f080126
			public const int achievement_quaternary_16bit_pure = 2131231014;
			
			// aapt resource value: 0x7f080122
			public const int achievement_quaternary_24bit_assisted = 2131231010;
			
			// aapt resource value: 0x7f08012c
			public const int achievement_quaternary_24bit_insane = 2131231020;
			
			// aapt resource value: 0x7f080127
			public const int achievement_quaternary_24bit_pure = 2131231015;
			
			// aapt resource value: 0x7f080123
			public const int achievement_quaternary_32bit_assisted = 2131231011;
			
			// aapt resource value: 0x7f08012d
			public const int achievement_quaternary_32bit_insane = 2131231021;
			
			// aapt resource value: 0x7f080128
			public const int achievement_quaternary_32bit_pure = 2131231016;
			
			// aapt resource value: 0x7f08011f
			public const int achievement_quaternary_8bit_assisted = 2131231007;
			
			// aapt resource value: 0x7f080129
			public const int achievement_quaternary_8bit_insane = 2131231017;
			
			// aapt resource value: 0x7f080124
			public const int achievement_quaternary_8bit_pure = 2131231012;
			
			// aapt resource value: 0x7f08005d
			public const int achievements = 2131230813;
			
			// aapt resource value: 0x7f080062
			public const int allModesMasteredEmailSubject = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int allModesMasteredEmailText = 2131230819;
			
			// aapt resource value: 0x7f08006c
			public const int allTime = 2131230828;
			
			// aapt resource value: 0x7f08004c
			public const int assisted = 2131230796;
			
			// aapt resource value: 0x7f08004f
			public const int assistedDesc = 2131230799;
			
			// aapt resource value: 0x7f080067
			public const int bestScoreAllTimeText = 2131230823;
			
			// aapt resource value: 0x7f080053
			public const int bestScoreText = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int bestScoreText1 = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int bestScoreText2 = 2131230805;
			
			// aapt resource value: 0x7f080068
			public const int bestScoreThisWeekText = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int bestScoreTodayText = 2131230825;
			
			// aapt resource value: 0x7f080041
			public const int bin = 2131230785;
			
			// aapt resource value: 0x7f080047
			public const int binary = 2131230791;

			// aapt resource value: 0x7f08004a
			public const int binarySystem = 2131230794;
			
			// aapt resource value: 0x7f080040
			public const int bit = 2131230784;
			
			// aapt resource value: 0x7f0800a3
			public const int categoryEmailHint = 2131230883;
			
			// aapt resource value: 0x7f0800a8
			public const int categoryEmailNotSent = 2131230888;
			
			// aapt resource value: 0x7f0800a5
			public const int categoryEmailNotValid = 2131230885;
			
			// aapt resource value: 0x7f0800a4
			public const int categoryEmailRequestBtn = 2131230884;
			
			// aapt resource value: 0x7f0800a6
			public const int categoryEmailSending = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int categoryEmailSent = 2131230887;
			
			// aapt resource value: 0x7f0800a0
			public const int categoryIntroductionSuccessText = 2131230880;
			
			// aapt resource value: 0x7f08009e
			public const int categoryIntroductionText = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int categoryIntroductionTextClicked = 2131230879;
			
			// aapt resource value: 0x7f08009b
			public const int categoryIntroductionTitle = 2131230875;
			
			// aapt resource value: 0x7f0800a2
			public const int categorySetupText = 2131230882;
			
			// aapt resource value: 0x7f08009d
			public const int categorySetupTitle = 2131230877;
			
			// aapt resource value: 0x7f080099
			public const int categoryTitle = 2131230873;
			
			// aapt resource value: 0x7f0800a1
			public const int categoryTutorialText = 2131230881;
			
			// aapt resource value: 0x7f08009c
			public const int categoryTutorialTitle = 2131230876;
			
			// aapt resource value: 0x7f08009a
			public const int categoryUnderTitle = 2131230874;
			
			// aapt resource value: 0x7f0800d9
			public const int chronoFormatBase = 2131230937;
			
			// aapt resource value: 0x7f0800d8
			public const int chronoFormatHrs = 2131230936;
			
			// aapt resource value: 0x7f0800d7
			public const int chronoUninitialised = 2131230935;
			
			// aapt resource value: 0x7f08001f
			public const int common_android_wear_notification_needs_update_text = 2131230751;
			
			// aapt resource value: 0x7f08002c
			public const int common_android_wear_update_text = 2131230764;
			
			// aapt resource value: 0x7f08002a
			public const int common_android_wear_update_title = 2131230762;
			
			// aapt resource value: 0x7f080028
			public const int common_google_play_services_enable_button = 2131230760;
			
			// aapt resource value: 0x7f080027
			public const int common_google_play_services_enable_text = 2131230759;
			
			// aapt resource value: 0x7f080026
			public const int common_google_play_services_enable_title = 2131230758;
			
			// aapt resource value: 0x7f080021
			public const int common_google_play_services_error_notification_requested_by_msg = 2131230753;
			
			// aapt resource value: 0x7f080025
			public const int common_google_play_services_install_button = 2131230757;
			
			// aapt resource value: 0x7f080023
			public const int common_google_play_services_install_text_phone = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int common_google_play_services_install_text_tablet = 2131230756;
			
			// aapt resource value: 0x7f080022
			public const int common_google_play_services_install_title = 2131230754;
			
			// aapt resource value: 0x7f080030
			public const int common_google_play_services_invalid_account_text = 2131230768;
			
			// aapt resource value: 0x7f08002f
			public const int common_google_play_services_invalid_account_title = 2131230767;
			
			// aapt resource value: 0x7f080020
			public const int common_google_play_services_needs_enabling_title = 2131230752;
			
			// aapt resource value: 0x7f08002e
			public const int common_google_play_services_network_error_text = 2131230766;
			
			// aapt resource value: 0x7f08002d
			public const int common_google_play_services_network_error_title = 2131230765;
			
			// aapt resource value: 0x7f08001d
			public const int common_google_play_services_notification_needs_installation_title = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int common_google_play_services_notification_needs_update_title = 2131230750;
			
			// aapt resource value: 0x7f08001c
			public const int common_google_play_services_notification_ticker = 2131230748;
			
			// aapt resource value: 0x7f080031
			public const int common_google_play_services_unknown_issue = 2131230769;
			
			// aapt resource value: 0x7f080033
			public const int common_google_play_services_unsupported_text = 2131230771;
			
			// aapt resource value: 0x7f080032
			public const int common_google_play_services_unsupported_title = 2131230770;
			
			// aapt resource value: 0x7f080034
			public const int common_google_play_services_update_button = 2131230772;
			
			// aapt resource value: 0x7f08002b
			public const int common_google_play_services_update_text = 2131230763;
			
			// aapt resource value: 0x7f080029
			public const int common_google_play_services_update_title = 2131230761;
			
			// aapt resource value: 0x7f080037
			public const int common_open_on_phone = 2131230775;
			
			// aapt resource value: 0x7f080035
			public const int common_signin_button_text = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int common_signin_button_text_long = 2131230774;
			
			// aapt resource value: 0x7f08005e
			public const int completed = 2131230814;
			
			// aapt resource value: 0x7f080070
			public const int congratulations = 2131230832;
			
			// aapt resource value: 0x7f080060
			public const int contact_us = 2131230816;
			
			// aapt resource value: 0x7f08001b
			public const int create_calendar_message = 2131230747;
			
			// aapt resource value: 0x7f08001a
			public const int create_calendar_title = 2131230746;
			
			// aapt resource value: 0x7f0800e2
			public const int credits = 2131230946;
			
			// aapt resource value: 0x7f0800ed
			public const int credits_text = 2131230957;
			
			// aapt resource value: 0x7f080044
			public const int @decimal = 2131230788;
			
			// aapt resource value: 0x7f080019
			public const int decline = 2131230745;
			
			// aapt resource value: 0x7f0800c5
			public const int discountContent = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int discountNo = 2131230918;
			
			// aapt resource value: 0x7f0800c4
			public const int discountSubtitle = 2131230916;
			
			// aapt resource value: 0x7f0800c3
			public const int discountTitle = 2131230915;
			
			// aapt resource value: 0x7f0800c7
			public const int discountYes = 2131230919;
			
			// aapt resource value: 0x7f08003f
			public const int emailResponseUrl = 2131230783;
			
			// aapt resource value: 0x7f08003e
			public const int explainHighlightColor = 2131230782;
			
			// aapt resource value: 0x7f080087
			public const int explain_base = 2131230855;
			
			// aapt resource value: 0x7f08008f
			public const int explain_base_hex = 2131230863;
			
			// aapt resource value: 0x7f08008b
			public const int explain_base_opt = 2131230859;
			
			// aapt resource value: 0x7f080093
			public const int explain_base_qat = 2131230867;
			
			// aapt resource value: 0x7f080089
			public const int explain_bit = 2131230857;
			
			// aapt resource value: 0x7f080091
			public const int explain_bit_hex = 2131230865;

			// aapt resource value: 0x7f08008d
			public const int explain_bit_opt = 2131230861;
			
			// aapt resource value: 0x7f080095
			public const int explain_bit_qat = 2131230869;
			
			// aapt resource value: 0x7f080088
			public const int explain_power = 2131230856;
			
			// aapt resource value: 0x7f080090
			public const int explain_power_hex = 2131230864;
			
			// aapt resource value: 0x7f08008c
			public const int explain_power_opt = 2131230860;
			
			// aapt resource value: 0x7f080094
			public const int explain_power_qat = 2131230868;
			
			// aapt resource value: 0x7f08008a
			public const int explain_result = 2131230858;
			
			// aapt resource value: 0x7f080092
			public const int explain_result_hex = 2131230866;
			
			// aapt resource value: 0x7f08008e
			public const int explain_result_opt = 2131230862;
			
			// aapt resource value: 0x7f080096
			public const int explain_result_qat = 2131230870;
			
			// aapt resource value: 0x7f080098
			public const int explanation_toast_optimization = 2131230872;
			
			// aapt resource value: 0x7f080097
			public const int explanation_toast_standard = 2131230871;
			
			// aapt resource value: 0x7f0800da
			public const int fmtStrHour = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int fmtStrHours = 2131230939;
			
			// aapt resource value: 0x7f0800e0
			public const int fmtStrIntermediate1 = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int fmtStrIntermediate2 = 2131230945;
			
			// aapt resource value: 0x7f0800dc
			public const int fmtStrMinute = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int fmtStrMinutes = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int fmtStrSecond = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int fmtStrSeconds = 2131230943;
			
			// aapt resource value: 0x7f080147
			public const int gamehelper_app_misconfigured = 2131231047;
			
			// aapt resource value: 0x7f080148
			public const int gamehelper_license_failed = 2131231048;
			
			// aapt resource value: 0x7f080146
			public const int gamehelper_sign_in_failed = 2131231046;
			
			// aapt resource value: 0x7f08014a
			public const int gamehelper_sign_out = 2131231050;
			
			// aapt resource value: 0x7f080149
			public const int gamehelper_unknown_error = 2131231049;
			
			// aapt resource value: 0x7f080103
			public const int google_analytics_tracker_id = 2131230979;
			
			// aapt resource value: 0x7f08010f
			public const int google_play_games_app_id = 2131230991;
			
			// aapt resource value: 0x7f0800f0
			public const int gotit = 2131230960;
			
			// aapt resource value: 0x7f080057
			public const int guess_score = 2131230807;
			
			// aapt resource value: 0x7f080056
			public const int guess_time = 2131230806;
			
			// aapt resource value: 0x7f080043
			public const int hex = 2131230787;
			
			// aapt resource value: 0x7f080045
			public const int hexadecimal = 2131230789;
			
			// aapt resource value: 0x7f080048
			public const int hexadecimalSystem = 2131230792;
			
			// aapt resource value: 0x7f080059
			public const int inputTooLong = 2131230809;
			
			// aapt resource value: 0x7f08004d
			public const int insane = 2131230797;
			
			// aapt resource value: 0x7f080050
			public const int insaneDesc = 2131230800;
			
			// aapt resource value: 0x7f0800e3
			public const int interact = 2131230947;
			
			// aapt resource value: 0x7f0800e8
			public const int interact_text = 2131230952;
			
			// aapt resource value: 0x7f0800ce
			public const int leaderboardNoEntrysString = 2131230926;
			
			// aapt resource value: 0x7f08013d
			public const int leaderboard_binary_assisted_mastery = 2131231037;
			
			// aapt resource value: 0x7f08013f
			public const int leaderboard_binary_insane_mastery = 2131231039;
			
			// aapt resource value: 0x7f08013e
			public const int leaderboard_binary_pure_mastery = 2131231038;
			
			// aapt resource value: 0x7f080143
			public const int leaderboard_hexadecimal_assisted_mastery = 2131231043;
			
			// aapt resource value: 0x7f080145
			public const int leaderboard_hexadecimal_insane_mastery = 2131231045;
			
			// aapt resource value: 0x7f080144
			public const int leaderboard_hexadecimal_pure_mastery = 2131231044;
			
			// aapt resource value: 0x7f080140
			public const int leaderboard_quaternary_assisted_mastery = 2131231040;
			
			// aapt resource value: 0x7f080142
			public const int leaderboard_quaternary_insane_mastery = 2131231042;
			
			// aapt resource value: 0x7f080141
			public const int leaderboard_quaternary_pure_mastery = 2131231041;
			
			// aapt resource value: 0x7f08005b
			public const int leaderboards = 2131230811;
			
			// aapt resource value: 0x7f0800e5
			public const int learn = 2131230949;
			
			// aapt resource value: 0x7f0800e9
			public const int learn_text = 2131230953;
			
			// aapt resource value: 0x7f08005a
			public const int level = 2131230810;
			
			// aapt resource value: 0x7f080039
			public const int library_name = 2131230777;
			
			// aapt resource value: 0x7f080000
			public const int mr_media_route_button_content_description = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int mr_media_route_chooser_searching = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int mr_media_route_chooser_title = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int mr_media_route_controller_disconnect = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int mr_system_route_name = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int mr_user_route_category_name = 2131230725;
			
			// aapt resource value: 0x7f08006e
			public const int name = 2131230830;
			
			// aapt resource value: 0x7f0800ef
			public const int next = 2131230959;
			
			// aapt resource value: 0x7f0800d0
			public const int notification_text_mastered = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int notification_text_not_mastered = 2131230929;
			
			// aapt resource value: 0x7f080064
			public const int overallAchievementLabel1 = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int overallAchievementLabel2 = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int overallAchievementLabel3 = 2131230822;
			
			// aapt resource value: 0x7f0800cf
			public const int play_binary_challenge = 2131230927;
			
			// aapt resource value: 0x7f080058
			public const int points = 2131230808;
			
			// aapt resource value: 0x7f080052
			public const int points_of = 2131230802;
			
			// aapt resource value: 0x7f08003c
			public const int prefs = 2131230780;
			
			// aapt resource value: 0x7f0800e7
			public const int privacy = 2131230951;
			
			// aapt resource value: 0x7f080102
			public const int privacyText = 2131230978;
			
			// aapt resource value: 0x7f080101
			public const int privacyUrl = 2131230977;
			
			// aapt resource value: 0x7f0800ec
			public const int privacy_text = 2131230956;
			
			// aapt resource value: 0x7f080073
			public const int profileInfoAchievementUnlockedDigitsText = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int profileInfoAchievementUnlockedDigitsTextAllUnlocked1 = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int profileInfoAchievementUnlockedDigitsTextAllUnlocked2 = 2131230837;
			
			// aapt resource value: 0x7f080072
			public const int profileInfoAchievementUnlockedDigitsTextFirstTime = 2131230834;
			
			// aapt resource value: 0x7f080076
			public const int profileInfoAchievementUnlockedInputText = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int profileInfoAchievementUnlockedInputTextAdditional = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int profileInfoAchievementUnlockedText2_a = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int profileInfoAchievementUnlockedText2_b = 2131230841;
			
			// aapt resource value: 0x7f080071
			public const int profileInfoAchievementUnlockedUnderTitle = 2131230833;
			
			// aapt resource value: 0x7f0800b9
			public const int purchaseCanceled = 2131230905;
			
			// aapt resource value: 0x7f0800bb
			public const int purchaseConnectionError = 2131230907;
			
			// aapt resource value: 0x7f0800ba
			public const int purchaseError = 2131230906;
			
			// aapt resource value: 0x7f0800c2
			public const int purchaseErrorFailedValidation = 2131230914;
			
			// aapt resource value: 0x7f0800c1
			public const int purchaseErrorInvalidOwnedItemsBundleReturned = 2131230913;
			
			// aapt resource value: 0x7f0800bc
			public const int purchaseErrorNoBillingSupported = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int purchaseErrorNoSubscriptionSupported = 2131230909;
			
			// aapt resource value: 0x7f0800bf
			public const int purchaseErrorProcessingError = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int purchaseErrorProductsError = 2131230912;
			
			// aapt resource value: 0x7f0800be
			public const int purchaseErrorUnknownError = 2131230910;
			
			// aapt resource value: 0x7f0800b6
			public const int purchaseInitialInfo = 2131230902;
			
			// aapt resource value: 0x7f0800b8
			public const int purchaseItemAlreadyOwned = 2131230904;
			
			// aapt resource value: 0x7f0800b5
			public const int purchaseSubTitleString = 2131230901;
			
			// aapt resource value: 0x7f0800b7
			public const int purchaseSuccessful = 2131230903;
			
			// aapt resource value: 0x7f0800b4
			public const int purchaseTitleString = 2131230900;
			
			// aapt resource value: 0x7f08004b
			public const int pure = 2131230795;
			
			// aapt resource value: 0x7f08004e
			public const int pureDesc = 2131230798;
			
			// aapt resource value: 0x7f080042
			public const int qat = 2131230786;

			// aapt resource value: 0x7f080046
			public const int quaternary = 2131230790;
			
			// aapt resource value: 0x7f080049
			public const int quaternarySystem = 2131230793;
			
			// aapt resource value: 0x7f08006d
			public const int rank = 2131230829;
			
			// aapt resource value: 0x7f0800aa
			public const int rateUsCancel = 2131230890;
			
			// aapt resource value: 0x7f0800b0
			public const int rateUsContentAskText = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int rateUsContentFeedbackText = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int rateUsFeedbackEmailSubject = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int rateUsFiveStars = 2131230899;
			
			// aapt resource value: 0x7f0800ae
			public const int rateUsLater = 2131230894;
			
			// aapt resource value: 0x7f0800ab
			public const int rateUsLike = 2131230891;
			
			// aapt resource value: 0x7f0800ad
			public const int rateUsNever = 2131230893;
			
			// aapt resource value: 0x7f0800a9
			public const int rateUsSubmit = 2131230889;
			
			// aapt resource value: 0x7f0800af
			public const int rateUsTitleString = 2131230895;
			
			// aapt resource value: 0x7f0800ac
			public const int rateUsWell = 2131230892;
			
			// aapt resource value: 0x7f0800c8
			public const int resultExplainHint = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int resultNewBestScore = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int resultShareText = 2131230922;
			
			// aapt resource value: 0x7f08006f
			public const int score = 2131230831;
			
			// aapt resource value: 0x7f0800d6
			public const int shareFmtFail = 2131230934;
			
			// aapt resource value: 0x7f0800d5
			public const int shareFmtSuccess = 2131230933;
			
			// aapt resource value: 0x7f0800d4
			public const int shareInfoAbout = 2131230932;
			
			// aapt resource value: 0x7f080061
			public const int socialEmail = 2131230817;
			
			// aapt resource value: 0x7f0800d2
			public const int splash_quote = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int splash_quote_author = 2131230931;
			
			// aapt resource value: 0x7f080017
			public const int store_picture_message = 2131230743;
			
			// aapt resource value: 0x7f080016
			public const int store_picture_title = 2131230742;
			
			// aapt resource value: 0x7f08003d
			public const int string_separator = 2131230781;
			
			// aapt resource value: 0x7f0800e4
			public const int support = 2131230948;
			
			// aapt resource value: 0x7f0800ea
			public const int support_text = 2131230954;
			
			// aapt resource value: 0x7f08006b
			public const int thisWeek = 2131230827;
			
			// aapt resource value: 0x7f0800cb
			public const int timeframeNameAllTime = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int timeframeNameThisWeek = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int timeframeNameToday = 2131230925;
			
			// aapt resource value: 0x7f08006a
			public const int today = 2131230826;
			
			// aapt resource value: 0x7f080051
			public const int total_sum = 2131230801;
			
			// aapt resource value: 0x7f0800ee
			public const int tutorial = 2131230958;
			
			// aapt resource value: 0x7f0800f3
			public const int tutorial_assisted_mode = 2131230963;
			
			// aapt resource value: 0x7f0800f1
			public const int tutorial_binary_numbers = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int tutorial_segments = 2131230962;
			
			// aapt resource value: 0x7f0800f5
			public const int tutorial_share_and_learn = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int tutorial_text_step1_a = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int tutorial_text_step1_b = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int tutorial_text_step2_a = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int tutorial_text_step2_b = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int tutorial_text_step3_a = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int tutorial_text_step3_b = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int tutorial_text_step4_a = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int tutorial_text_step4_b = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int tutorial_text_step5_a = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int tutorial_text_step5_b = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int tutorial_text_step5_c = 2131230976;
			
			// aapt resource value: 0x7f0800f4
			public const int tutorial_win_the_game = 2131230964;
			
			// aapt resource value: 0x7f0800e6
			public const int upselling = 2131230950;
			
			// aapt resource value: 0x7f0800eb
			public const int upselling_text = 2131230955;
			
			// aapt resource value: 0x7f080038
			public const int wallet_buy_button_place_holder = 2131230776;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
