#pragma warning disable 1591

namespace GuessBinaryAndroidApp
{
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0d00cf
			public const int CancelDemoButton = 2131558607;
			
			// aapt resource value: 0x7f0d0110
			public const int Digits12 = 2131558672;
			
			// aapt resource value: 0x7f0d0111
			public const int Digits16 = 2131558673;
			
			// aapt resource value: 0x7f0d0112
			public const int Digits24 = 2131558674;
			
			// aapt resource value: 0x7f0d0113
			public const int Digits32 = 2131558675;
			
			// aapt resource value: 0x7f0d010f
			public const int Digits8 = 2131558671;
			
			// aapt resource value: 0x7f0d010e
			public const int DigitsGroup = 2131558670;
			
			// aapt resource value: 0x7f0d010d
			public const int DigitsLayout = 2131558669;
			
			// aapt resource value: 0x7f0d0118
			public const int InputAssisted = 2131558680;
			
			// aapt resource value: 0x7f0d0117
			public const int InputGroup = 2131558679;
			
			// aapt resource value: 0x7f0d011c
			public const int InputInsane = 2131558684;
			
			// aapt resource value: 0x7f0d00ce
			public const int InputLayout = 2131558606;
			
			// aapt resource value: 0x7f0d011a
			public const int InputPure = 2131558682;
			
			// aapt resource value: 0x7f0d0131
			public const int PurchaseLayout = 2131558705;
			
			// aapt resource value: 0x7f0d0133
			public const int PurchaseLayoutSubTitle = 2131558707;
			
			// aapt resource value: 0x7f0d0132
			public const int PurchaseLayoutTitle = 2131558706;
			
			// aapt resource value: 0x7f0d010c
			public const int SetupGap = 2131558668;
			
			// aapt resource value: 0x7f0d0057
			public const int achievementBinIcon = 2131558487;
			
			// aapt resource value: 0x7f0d005a
			public const int achievementBinText = 2131558490;
			
			// aapt resource value: 0x7f0d0126
			public const int achievementButton = 2131558694;
			
			// aapt resource value: 0x7f0d0055
			public const int achievementCancelButton = 2131558485;
			
			// aapt resource value: 0x7f0d0085
			public const int achievementContainer = 2131558533;
			
			// aapt resource value: 0x7f0d0083
			public const int achievementCorners = 2131558531;
			
			// aapt resource value: 0x7f0d0087
			public const int achievementEdge = 2131558535;
			
			// aapt resource value: 0x7f0d0059
			public const int achievementHexIcon = 2131558489;
			
			// aapt resource value: 0x7f0d005c
			public const int achievementHexText = 2131558492;
			
			// aapt resource value: 0x7f0d014d
			public const int achievementInfo = 2131558733;
			
			// aapt resource value: 0x7f0d0084
			public const int achievementLayout = 2131558532;
			
			// aapt resource value: 0x7f0d0056
			public const int achievementMainLayout = 2131558486;
			
			// aapt resource value: 0x7f0d0088
			public const int achievementPercent = 2131558536;
			
			// aapt resource value: 0x7f0d0067
			public const int achievementProgress12assisted = 2131558503;
			
			// aapt resource value: 0x7f0d0069
			public const int achievementProgress12insane = 2131558505;
			
			// aapt resource value: 0x7f0d0068
			public const int achievementProgress12pure = 2131558504;
			
			// aapt resource value: 0x7f0d006b
			public const int achievementProgress16assisted = 2131558507;
			
			// aapt resource value: 0x7f0d006d
			public const int achievementProgress16insane = 2131558509;
			
			// aapt resource value: 0x7f0d006c
			public const int achievementProgress16pure = 2131558508;
			
			// aapt resource value: 0x7f0d006f
			public const int achievementProgress24assisted = 2131558511;
			
			// aapt resource value: 0x7f0d0071
			public const int achievementProgress24insane = 2131558513;
			
			// aapt resource value: 0x7f0d0070
			public const int achievementProgress24pure = 2131558512;
			
			// aapt resource value: 0x7f0d0073
			public const int achievementProgress32assisted = 2131558515;
			
			// aapt resource value: 0x7f0d0075
			public const int achievementProgress32insane = 2131558517;
			
			// aapt resource value: 0x7f0d0074
			public const int achievementProgress32pure = 2131558516;
			
			// aapt resource value: 0x7f0d0063
			public const int achievementProgress8assisted = 2131558499;
			
			// aapt resource value: 0x7f0d0065
			public const int achievementProgress8insane = 2131558501;
			
			// aapt resource value: 0x7f0d0064
			public const int achievementProgress8pure = 2131558500;
			
			// aapt resource value: 0x7f0d0058
			public const int achievementQatIcon = 2131558488;
			
			// aapt resource value: 0x7f0d005b
			public const int achievementQatText = 2131558491;
			
			// aapt resource value: 0x7f0d0086
			public const int achievementView = 2131558534;
			
			// aapt resource value: 0x7f0d0054
			public const int achievement_headline = 2131558484;
			
			// aapt resource value: 0x7f0d005e
			public const int achievement_progress_layout = 2131558494;
			
			// aapt resource value: 0x7f0d0066
			public const int achievement_screen_12bit = 2131558502;
			
			// aapt resource value: 0x7f0d006a
			public const int achievement_screen_16bit = 2131558506;
			
			// aapt resource value: 0x7f0d006e
			public const int achievement_screen_24bit = 2131558510;
			
			// aapt resource value: 0x7f0d0072
			public const int achievement_screen_32bit = 2131558514;
			
			// aapt resource value: 0x7f0d0062
			public const int achievement_screen_8bit = 2131558498;
			
			// aapt resource value: 0x7f0d005d
			public const int achievement_selector = 2131558493;
			
			// aapt resource value: 0x7f0d005f
			public const int achievement_table_assisted = 2131558495;
			
			// aapt resource value: 0x7f0d0061
			public const int achievement_table_insane = 2131558497;
			
			// aapt resource value: 0x7f0d0060
			public const int achievement_table_pure = 2131558496;
			
			// aapt resource value: 0x7f0d0045
			public const int action_bar = 2131558469;
			
			// aapt resource value: 0x7f0d0000
			public const int action_bar_activity_content = 2131558400;
			
			// aapt resource value: 0x7f0d0044
			public const int action_bar_container = 2131558468;
			
			// aapt resource value: 0x7f0d0040
			public const int action_bar_root = 2131558464;
			
			// aapt resource value: 0x7f0d0001
			public const int action_bar_spinner = 2131558401;
			
			// aapt resource value: 0x7f0d0033
			public const int action_bar_subtitle = 2131558451;
			
			// aapt resource value: 0x7f0d0032
			public const int action_bar_title = 2131558450;
			
			// aapt resource value: 0x7f0d0046
			public const int action_context_bar = 2131558470;
			
			// aapt resource value: 0x7f0d0002
			public const int action_menu_divider = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int action_menu_presenter = 2131558403;
			
			// aapt resource value: 0x7f0d0042
			public const int action_mode_bar = 2131558466;
			
			// aapt resource value: 0x7f0d0041
			public const int action_mode_bar_stub = 2131558465;
			
			// aapt resource value: 0x7f0d0034
			public const int action_mode_close_button = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int activity_chooser_view_content = 2131558453;
			
			// aapt resource value: 0x7f0d001e
			public const int adjust_height = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int adjust_width = 2131558431;
			
			// aapt resource value: 0x7f0d0016
			public const int always = 2131558422;
			
			// aapt resource value: 0x7f0d0127
			public const int audioButton = 2131558695;
			
			// aapt resource value: 0x7f0d0013
			public const int beginning = 2131558419;
			
			// aapt resource value: 0x7f0d0160
			public const int bestScoreCorners = 2131558752;
			
			// aapt resource value: 0x7f0d0089
			public const int best_score_label_layout = 2131558537;
			
			// aapt resource value: 0x7f0d008c
			public const int best_score_score = 2131558540;
			
			// aapt resource value: 0x7f0d008a
			public const int best_score_text1 = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int best_score_text2 = 2131558539;
			
			// aapt resource value: 0x7f0d015a
			public const int binaryImage = 2131558746;
			
			// aapt resource value: 0x7f0d00af
			public const int bit0 = 2131558575;
			
			// aapt resource value: 0x7f0d00ad
			public const int bit1 = 2131558573;
			
			// aapt resource value: 0x7f0d00ab
			public const int bit2 = 2131558571;
			
			// aapt resource value: 0x7f0d00a9
			public const int bit3 = 2131558569;
			
			// aapt resource value: 0x7f0d0114
			public const int bitCircle = 2131558676;
			
			// aapt resource value: 0x7f0d0116
			public const int bitCircleLabel = 2131558678;
			
			// aapt resource value: 0x7f0d00ae
			public const int bit_frame0 = 2131558574;
			
			// aapt resource value: 0x7f0d00ac
			public const int bit_frame1 = 2131558572;
			
			// aapt resource value: 0x7f0d00aa
			public const int bit_frame2 = 2131558570;
			
			// aapt resource value: 0x7f0d00a8
			public const int bit_frame3 = 2131558568;
			
			// aapt resource value: 0x7f0d002b
			public const int book_now = 2131558443;
			
			// aapt resource value: 0x7f0d017b
			public const int button_category = 2131558779;
			
			// aapt resource value: 0x7f0d017d
			public const int button_clearPurchases = 2131558781;
			
			// aapt resource value: 0x7f0d017e
			public const int button_consumePurchases = 2131558782;
			
			// aapt resource value: 0x7f0d017c
			public const int button_discount = 2131558780;
			
			// aapt resource value: 0x7f0d017a
			public const int button_rateUs = 2131558778;
			
			// aapt resource value: 0x7f0d0028
			public const int buyButton = 2131558440;
			
			// aapt resource value: 0x7f0d002c
			public const int buy_now = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int buy_with_google = 2131558445;
			
			// aapt resource value: 0x7f0d007f
			public const int cancelProfileInfo = 2131558527;
			
			// aapt resource value: 0x7f0d0081
			public const int cancelProfileInfoAllUnlockedCancel = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int cancelProfileInfoAllUnlockedContactUs = 2131558530;
			
			// aapt resource value: 0x7f0d0080
			public const int cancelProfileInfoAllUnlockedLayout = 2131558528;
			
			// aapt resource value: 0x7f0d0091
			public const int categoryContent = 2131558545;
			
			// aapt resource value: 0x7f0d0097
			public const int categoryEmailButton = 2131558551;
			
			// aapt resource value: 0x7f0d0096
			public const int categoryEmailEditText = 2131558550;
			
			// aapt resource value: 0x7f0d0095
			public const int categoryEmailLayout = 2131558549;
			
			// aapt resource value: 0x7f0d008e
			public const int categoryFragment = 2131558542;
			
			// aapt resource value: 0x7f0d0092
			public const int categoryIntroductionLayout = 2131558546;
			
			// aapt resource value: 0x7f0d0094
			public const int categoryIntroductionText = 2131558548;
			
			// aapt resource value: 0x7f0d0093
			public const int categoryIntroductionTitle = 2131558547;
			
			// aapt resource value: 0x7f0d009b
			public const int categorySetupLayout = 2131558555;
			
			// aapt resource value: 0x7f0d009d
			public const int categorySetupText = 2131558557;
			
			// aapt resource value: 0x7f0d009c
			public const int categorySetupTitle = 2131558556;
			
			// aapt resource value: 0x7f0d008f
			public const int categoryTitle = 2131558543;
			
			// aapt resource value: 0x7f0d0098
			public const int categoryTutorialLayout = 2131558552;
			
			// aapt resource value: 0x7f0d009a
			public const int categoryTutorialText = 2131558554;
			
			// aapt resource value: 0x7f0d0099
			public const int categoryTutorialTitle = 2131558553;
			
			// aapt resource value: 0x7f0d0090
			public const int categoryUnderTitle = 2131558544;
			
			// aapt resource value: 0x7f0d00e2
			public const int checkButton = 2131558626;
			
			// aapt resource value: 0x7f0d003d
			public const int checkbox = 2131558461;
			
			// aapt resource value: 0x7f0d0174
			public const int checkbox_always_succeed = 2131558772;
			
			// aapt resource value: 0x7f0d0179
			public const int checkbox_clear = 2131558777;
			
			// aapt resource value: 0x7f0d0173
			public const int checkbox_easy_achievement = 2131558771;
			
			// aapt resource value: 0x7f0d0175
			public const int checkbox_forcescore = 2131558773;
			
			// aapt resource value: 0x7f0d0177
			public const int checkbox_forcevalue = 2131558775;
			
			// aapt resource value: 0x7f0d0172
			public const int checkbox_freeplay = 2131558770;
			
			// aapt resource value: 0x7f0d00bf
			public const int chronometer1 = 2131558591;
			
			// aapt resource value: 0x7f0d00be
			public const int chronometer1_label = 2131558590;
			
			// aapt resource value: 0x7f0d002f
			public const int classic = 2131558447;
			
			// aapt resource value: 0x7f0d0017
			public const int collapseActionView = 2131558423;
			
			// aapt resource value: 0x7f0d007b
			public const int contentImage1 = 2131558523;
			
			// aapt resource value: 0x7f0d007d
			public const int contentImage2 = 2131558525;
			
			// aapt resource value: 0x7f0d007a
			public const int contentText1 = 2131558522;
			
			// aapt resource value: 0x7f0d007c
			public const int contentText2 = 2131558524;
			
			// aapt resource value: 0x7f0d007e
			public const int contentText3 = 2131558526;
			
			// aapt resource value: 0x7f0d00c0
			public const int conversion = 2131558592;
			
			// aapt resource value: 0x7f0d008d
			public const int corner_layout = 2131558541;
			
			// aapt resource value: 0x7f0d0130
			public const int currentPercent = 2131558704;
			
			// aapt resource value: 0x7f0d0043
			public const int decor_content_parent = 2131558467;
			
			// aapt resource value: 0x7f0d0038
			public const int default_activity_button = 2131558456;
			
			// aapt resource value: 0x7f0d00a7
			public const int describer = 2131558567;
			
			// aapt resource value: 0x7f0d001b
			public const int dialog = 2131558427;
			
			// aapt resource value: 0x7f0d000c
			public const int disableHome = 2131558412;
			
			// aapt resource value: 0x7f0d00a1
			public const int discountContent = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int discountControlsLayout = 2131558562;
			
			// aapt resource value: 0x7f0d009e
			public const int discountFragment = 2131558558;
			
			// aapt resource value: 0x7f0d00a3
			public const int discountNo = 2131558563;
			
			// aapt resource value: 0x7f0d00a0
			public const int discountSubtitle = 2131558560;
			
			// aapt resource value: 0x7f0d009f
			public const int discountTitle = 2131558559;
			
			// aapt resource value: 0x7f0d00a4
			public const int discountYes = 2131558564;
			
			// aapt resource value: 0x7f0d002e
			public const int donate_with_google = 2131558446;
			
			// aapt resource value: 0x7f0d001c
			public const int dropdown = 2131558428;
			
			// aapt resource value: 0x7f0d0047
			public const int edit_query = 2131558471;
			
			// aapt resource value: 0x7f0d0176
			public const int edittext_forcescore = 2131558774;
			
			// aapt resource value: 0x7f0d0178
			public const int edittext_forcevalue = 2131558776;
			
			// aapt resource value: 0x7f0d0014
			public const int end = 2131558420;
			
			// aapt resource value: 0x7f0d00b0
			public const int endResult = 2131558576;
			
			// aapt resource value: 0x7f0d0036
			public const int expand_activities_button = 2131558454;
			
			// aapt resource value: 0x7f0d003c
			public const int expanded_menu = 2131558460;
			
			// aapt resource value: 0x7f0d00b7
			public const int explainDone = 2131558583;
			
			// aapt resource value: 0x7f0d00a5
			public const int explainLayout = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int explainTable = 2131558566;
			
			// aapt resource value: 0x7f0d00b4
			public const int explanation_back = 2131558580;
			
			// aapt resource value: 0x7f0d00b6
			public const int explanation_forward = 2131558582;
			
			// aapt resource value: 0x7f0d00b3
			public const int explanation_steps = 2131558579;
			
			// aapt resource value: 0x7f0d0030
			public const int grayscale = 2131558448;
			
			// aapt resource value: 0x7f0d00bb
			public const int guessActivityLayout = 2131558587;
			
			// aapt resource value: 0x7f0d00b1
			public const int guessResult = 2131558577;
			
			// aapt resource value: 0x7f0d00bc
			public const int headerLayout = 2131558588;
			
			// aapt resource value: 0x7f0d00b8
			public const int hexResult = 2131558584;
			
			// aapt resource value: 0x7f0d0023
			public const int holo_dark = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int holo_light = 2131558436;
			
			// aapt resource value: 0x7f0d0004
			public const int home = 2131558404;
			
			// aapt resource value: 0x7f0d000d
			public const int homeAsUp = 2131558413;
			
			// aapt resource value: 0x7f0d0020
			public const int hybrid = 2131558432;
			
			// aapt resource value: 0x7f0d003a
			public const int icon = 2131558458;
			
			// aapt resource value: 0x7f0d0018
			public const int ifRoom = 2131558424;
			
			// aapt resource value: 0x7f0d0037
			public const int image = 2131558455;
			
			// aapt resource value: 0x7f0d0053
			public const int infoActivityLayout = 2131558483;
			
			// aapt resource value: 0x7f0d0123
			public const int infoButton = 2131558691;
			
			// aapt resource value: 0x7f0d00d8
			public const int infoButtonCredits = 2131558616;
			
			// aapt resource value: 0x7f0d00de
			public const int infoButtonCreditsConnector = 2131558622;
			
			// aapt resource value: 0x7f0d00d3
			public const int infoButtonInteract = 2131558611;
			
			// aapt resource value: 0x7f0d00d9
			public const int infoButtonInteractConnector = 2131558617;
			
			// aapt resource value: 0x7f0d00d4
			public const int infoButtonLearn = 2131558612;
			
			// aapt resource value: 0x7f0d00da
			public const int infoButtonLearnConnector = 2131558618;
			
			// aapt resource value: 0x7f0d00d7
			public const int infoButtonPrivacy = 2131558615;
			
			// aapt resource value: 0x7f0d00dd
			public const int infoButtonPrivacyConnector = 2131558621;
			
			// aapt resource value: 0x7f0d00d5
			public const int infoButtonSupport = 2131558613;
			
			// aapt resource value: 0x7f0d00db
			public const int infoButtonSupportConnector = 2131558619;
			
			// aapt resource value: 0x7f0d00d6
			public const int infoButtonUpselling = 2131558614;
			
			// aapt resource value: 0x7f0d00dc
			public const int infoButtonUpsellingConnector = 2131558620;
			
			// aapt resource value: 0x7f0d00d1
			public const int infoCancelButton = 2131558609;
			
			// aapt resource value: 0x7f0d00f0
			public const int infoLeaderboardLayout = 2131558640;
			
			// aapt resource value: 0x7f0d00d2
			public const int infoMainLayout = 2131558610;
			
			// aapt resource value: 0x7f0d00b5
			public const int infoOptimization = 2131558581;
			
			// aapt resource value: 0x7f0d00d0
			public const int info_headline = 2131558608;
			
			// aapt resource value: 0x7f0d00df
			public const int info_scroll = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int info_text = 2131558624;
			
			// aapt resource value: 0x7f0d00ee
			public const int keyboardButton0 = 2131558638;
			
			// aapt resource value: 0x7f0d00e4
			public const int keyboardButton1 = 2131558628;
			
			// aapt resource value: 0x7f0d00e5
			public const int keyboardButton2 = 2131558629;
			
			// aapt resource value: 0x7f0d00e6
			public const int keyboardButton3 = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int keyboardButton4 = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int keyboardButton5 = 2131558632;
			
			// aapt resource value: 0x7f0d00e9
			public const int keyboardButton6 = 2131558633;
			
			// aapt resource value: 0x7f0d00ea
			public const int keyboardButton7 = 2131558634;
			
			// aapt resource value: 0x7f0d00eb
			public const int keyboardButton8 = 2131558635;
			
			// aapt resource value: 0x7f0d00ec
			public const int keyboardButton9 = 2131558636;
			
			// aapt resource value: 0x7f0d00ed
			public const int keyboardButtonC = 2131558637;
			
			// aapt resource value: 0x7f0d00ef
			public const int keyboardButtonEnter = 2131558639;
			
			// aapt resource value: 0x7f0d00e1
			public const int keyboardLayout = 2131558625;
			
			// aapt resource value: 0x7f0d00e3
			public const int keyboardTable = 2131558627;
			
			// aapt resource value: 0x7f0d0105
			public const int leaderboardAllTime = 2131558661;
			
			// aapt resource value: 0x7f0d00f9
			public const int leaderboardAssisted = 2131558649;
			
			// aapt resource value: 0x7f0d00f3
			public const int leaderboardBinIcon = 2131558643;
			
			// aapt resource value: 0x7f0d00f6
			public const int leaderboardBinText = 2131558646;
			
			// aapt resource value: 0x7f0d0125
			public const int leaderboardButton = 2131558693;
			
			// aapt resource value: 0x7f0d00f2
			public const int leaderboardCancelButton = 2131558642;
			
			// aapt resource value: 0x7f0d00f5
			public const int leaderboardHexIcon = 2131558645;
			
			// aapt resource value: 0x7f0d00f8
			public const int leaderboardHexText = 2131558648;
			
			// aapt resource value: 0x7f0d00fb
			public const int leaderboardInsane = 2131558651;
			
			// aapt resource value: 0x7f0d00ff
			public const int leaderboardName = 2131558655;
			
			// aapt resource value: 0x7f0d00fd
			public const int leaderboardOwnScore = 2131558653;
			
			// aapt resource value: 0x7f0d00fa
			public const int leaderboardPure = 2131558650;
			
			// aapt resource value: 0x7f0d00f4
			public const int leaderboardQatIcon = 2131558644;
			
			// aapt resource value: 0x7f0d00f7
			public const int leaderboardQatText = 2131558647;
			
			// aapt resource value: 0x7f0d00fe
			public const int leaderboardRank = 2131558654;
			
			// aapt resource value: 0x7f0d0100
			public const int leaderboardScore = 2131558656;
			
			// aapt resource value: 0x7f0d0102
			public const int leaderboardTextOverlay = 2131558658;
			
			// aapt resource value: 0x7f0d0104
			public const int leaderboardThisWeek = 2131558660;
			
			// aapt resource value: 0x7f0d0103
			public const int leaderboardToday = 2131558659;
			
			// aapt resource value: 0x7f0d00fc
			public const int leaderboardTopScores = 2131558652;
			
			// aapt resource value: 0x7f0d0101
			public const int leaderboardView = 2131558657;
			
			// aapt resource value: 0x7f0d00f1
			public const int leaderboard_headline = 2131558641;
			
			// aapt resource value: 0x7f0d010a
			public const int lineToHex = 2131558666;
			
			// aapt resource value: 0x7f0d011b
			public const int lineToInsane = 2131558683;
			
			// aapt resource value: 0x7f0d0119
			public const int lineToPure = 2131558681;
			
			// aapt resource value: 0x7f0d0108
			public const int lineToQat = 2131558664;
			
			// aapt resource value: 0x7f0d0009
			public const int listMode = 2131558409;
			
			// aapt resource value: 0x7f0d0039
			public const int list_item = 2131558457;
			
			// aapt resource value: 0x7f0d002a
			public const int match_parent = 2131558442;
			
			// aapt resource value: 0x7f0d0120
			public const int media_route_control_frame = 2131558688;
			
			// aapt resource value: 0x7f0d0121
			public const int media_route_disconnect_button = 2131558689;
			
			// aapt resource value: 0x7f0d011d
			public const int media_route_list = 2131558685;
			
			// aapt resource value: 0x7f0d011e
			public const int media_route_volume_layout = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int media_route_volume_slider = 2131558687;
			
			// aapt resource value: 0x7f0d012a
			public const int menuButton = 2131558698;
			
			// aapt resource value: 0x7f0d0015
			public const int middle = 2131558421;
			
			// aapt resource value: 0x7f0d015c
			public const int modeFragment = 2131558748;
			
			// aapt resource value: 0x7f0d0031
			public const int monochrome = 2131558449;
			
			// aapt resource value: 0x7f0d015d
			public const int navigationBar = 2131558749;
			
			// aapt resource value: 0x7f0d0122
			public const int navigationBarLayout = 2131558690;
			
			// aapt resource value: 0x7f0d0019
			public const int never = 2131558425;
			
			// aapt resource value: 0x7f0d000e
			public const int none = 2131558414;
			
			// aapt resource value: 0x7f0d000a
			public const int normal = 2131558410;
			
			// aapt resource value: 0x7f0d00b2
			public const int optimizationButton = 2131558578;
			
			// aapt resource value: 0x7f0d0164
			public const int privacy_textview = 2131558756;
			
			// aapt resource value: 0x7f0d0025
			public const int production = 2131558437;
			
			// aapt resource value: 0x7f0d0077
			public const int profileInfoFragment = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int profileInfoTitle = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int profileInfoUnderTitle = 2131558521;
			
			// aapt resource value: 0x7f0d012e
			public const int progressContainer = 2131558702;
			
			// aapt resource value: 0x7f0d012d
			public const int progressCorners = 2131558701;
			
			// aapt resource value: 0x7f0d015b
			public const int progressFragment = 2131558747;
			
			// aapt resource value: 0x7f0d012b
			public const int progressLayout = 2131558699;
			
			// aapt resource value: 0x7f0d012c
			public const int progressTitle = 2131558700;
			
			// aapt resource value: 0x7f0d012f
			public const int progressView = 2131558703;
			
			// aapt resource value: 0x7f0d0005
			public const int progress_circular = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int progress_horizontal = 2131558406;
			
			// aapt resource value: 0x7f0d0134
			public const int purchaseContentLayout = 2131558708;
			
			// aapt resource value: 0x7f0d013c
			public const int purchaseDescription = 2131558716;
			
			// aapt resource value: 0x7f0d0138
			public const int purchaseDone = 2131558712;
			
			// aapt resource value: 0x7f0d0115
			public const int purchaseIcon = 2131558677;
			
			// aapt resource value: 0x7f0d0137
			public const int purchaseInfoText = 2131558711;
			
			// aapt resource value: 0x7f0d0139
			public const int purchaseItemLayout = 2131558713;
			
			// aapt resource value: 0x7f0d013b
			public const int purchasePrice = 2131558715;
			
			// aapt resource value: 0x7f0d0136
			public const int purchaseProgressBar = 2131558710;
			
			// aapt resource value: 0x7f0d0135
			public const int purchaseProgressBarLayout = 2131558709;
			
			// aapt resource value: 0x7f0d013a
			public const int purchaseTitle = 2131558714;
			
			// aapt resource value: 0x7f0d00ba
			public const int qatResult0 = 2131558586;
			
			// aapt resource value: 0x7f0d00b9
			public const int qatResult1 = 2131558585;
			
			// aapt resource value: 0x7f0d015f
			public const int quotaLayout = 2131558751;
			
			// aapt resource value: 0x7f0d003f
			public const int radio = 2131558463;
			
			// aapt resource value: 0x7f0d0144
			public const int rateUsContentAsk = 2131558724;
			
			// aapt resource value: 0x7f0d0140
			public const int rateUsContentFeedback = 2131558720;
			
			// aapt resource value: 0x7f0d0143
			public const int rateUsContentLayoutAsk = 2131558723;
			
			// aapt resource value: 0x7f0d013f
			public const int rateUsContentLayoutFeedback = 2131558719;
			
			// aapt resource value: 0x7f0d0148
			public const int rateUsControlsLayout = 2131558728;
			
			// aapt resource value: 0x7f0d0141
			public const int rateUsFeedbackEditText = 2131558721;
			
			// aapt resource value: 0x7f0d013d
			public const int rateUsFragment = 2131558717;
			
			// aapt resource value: 0x7f0d014a
			public const int rateUsLaterButton = 2131558730;
			
			// aapt resource value: 0x7f0d0146
			public const int rateUsLikeButton = 2131558726;
			
			// aapt resource value: 0x7f0d0149
			public const int rateUsNeverButton = 2131558729;
			
			// aapt resource value: 0x7f0d0145
			public const int rateUsStars = 2131558725;
			
			// aapt resource value: 0x7f0d0142
			public const int rateUsSubmitButton = 2131558722;
			
			// aapt resource value: 0x7f0d013e
			public const int rateUsTitle = 2131558718;
			
			// aapt resource value: 0x7f0d0147
			public const int rateUsWellButton = 2131558727;
			
			// aapt resource value: 0x7f0d014c
			public const int restartButton = 2131558732;
			
			// aapt resource value: 0x7f0d00cb
			public const int result = 2131558603;
			
			// aapt resource value: 0x7f0d014e
			public const int resultInfo = 2131558734;
			
			// aapt resource value: 0x7f0d014b
			public const int resultLayout = 2131558731;
			
			// aapt resource value: 0x7f0d00ca
			public const int result_line_left = 2131558602;
			
			// aapt resource value: 0x7f0d00cc
			public const int result_line_right = 2131558604;
			
			// aapt resource value: 0x7f0d0026
			public const int sandbox = 2131558438;
			
			// aapt resource value: 0x7f0d0021
			public const int satellite = 2131558433;
			
			// aapt resource value: 0x7f0d00c3
			public const int score = 2131558595;
			
			// aapt resource value: 0x7f0d00c2
			public const int score_label = 2131558594;
			
			// aapt resource value: 0x7f0d0049
			public const int search_badge = 2131558473;
			
			// aapt resource value: 0x7f0d0048
			public const int search_bar = 2131558472;
			
			// aapt resource value: 0x7f0d004a
			public const int search_button = 2131558474;
			
			// aapt resource value: 0x7f0d004f
			public const int search_close_btn = 2131558479;
			
			// aapt resource value: 0x7f0d004b
			public const int search_edit_frame = 2131558475;
			
			// aapt resource value: 0x7f0d0051
			public const int search_go_btn = 2131558481;
			
			// aapt resource value: 0x7f0d004c
			public const int search_mag_icon = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int search_plate = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int search_src_text = 2131558478;
			
			// aapt resource value: 0x7f0d0052
			public const int search_voice_btn = 2131558482;
			
			// aapt resource value: 0x7f0d0154
			public const int segmentDigit0 = 2131558740;
			
			// aapt resource value: 0x7f0d0153
			public const int segmentDigit1 = 2131558739;
			
			// aapt resource value: 0x7f0d0152
			public const int segmentDigit2 = 2131558738;
			
			// aapt resource value: 0x7f0d0151
			public const int segmentDigit3 = 2131558737;
			
			// aapt resource value: 0x7f0d0157
			public const int segmentDigit4 = 2131558743;
			
			// aapt resource value: 0x7f0d0158
			public const int segmentDigit5 = 2131558744;
			
			// aapt resource value: 0x7f0d0156
			public const int segmentDigitActive = 2131558742;
			
			// aapt resource value: 0x7f0d0150
			public const int segmentDigitsLayout = 2131558736;
			
			// aapt resource value: 0x7f0d014f
			public const int segmentLayout = 2131558735;
			
			// aapt resource value: 0x7f0d0155
			public const int segmentResult = 2131558741;
			
			// aapt resource value: 0x7f0d00c9
			public const int segmentRow0 = 2131558601;
			
			// aapt resource value: 0x7f0d00c8
			public const int segmentRow1 = 2131558600;
			
			// aapt resource value: 0x7f0d00c7
			public const int segmentRow2 = 2131558599;
			
			// aapt resource value: 0x7f0d00c6
			public const int segmentRow3 = 2131558598;
			
			// aapt resource value: 0x7f0d00c5
			public const int segmentRowSingle = 2131558597;
			
			// aapt resource value: 0x7f0d00c4
			public const int segmentsContainerLayout = 2131558596;
			
			// aapt resource value: 0x7f0d0029
			public const int selectionDetails = 2131558441;
			
			// aapt resource value: 0x7f0d00bd
			public const int setupButton = 2131558589;
			
			// aapt resource value: 0x7f0d0159
			public const int setupLayout = 2131558745;
			
			// aapt resource value: 0x7f0d003e
			public const int shortcut = 2131558462;
			
			// aapt resource value: 0x7f0d000f
			public const int showCustom = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int showHome = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int showTitle = 2131558417;
			
			// aapt resource value: 0x7f0d0128
			public const int signInButton = 2131558696;
			
			// aapt resource value: 0x7f0d0165
			public const int splash_forward = 2131558757;
			
			// aapt resource value: 0x7f0d0163
			public const int splash_image_cycle = 2131558755;
			
			// aapt resource value: 0x7f0d015e
			public const int splash_layout = 2131558750;
			
			// aapt resource value: 0x7f0d0162
			public const int splashscreen_quote_author_textview = 2131558754;
			
			// aapt resource value: 0x7f0d0161
			public const int splashscreen_quote_textview = 2131558753;
			
			// aapt resource value: 0x7f0d0007
			public const int split_action_bar = 2131558407;
			
			// aapt resource value: 0x7f0d0129
			public const int startGame = 2131558697;
			
			// aapt resource value: 0x7f0d0027
			public const int strict_sandbox = 2131558439;
			
			// aapt resource value: 0x7f0d0050
			public const int submit_area = 2131558480;
			
			// aapt resource value: 0x7f0d0168
			public const int suggestion0 = 2131558760;
			
			// aapt resource value: 0x7f0d0169
			public const int suggestion1 = 2131558761;
			
			// aapt resource value: 0x7f0d016a
			public const int suggestion2 = 2131558762;
			
			// aapt resource value: 0x7f0d016b
			public const int suggestion3 = 2131558763;
			
			// aapt resource value: 0x7f0d016c
			public const int suggestion4 = 2131558764;
			
			// aapt resource value: 0x7f0d016d
			public const int suggestion5 = 2131558765;
			
			// aapt resource value: 0x7f0d016e
			public const int suggestion6 = 2131558766;
			
			// aapt resource value: 0x7f0d016f
			public const int suggestion7 = 2131558767;
			
			// aapt resource value: 0x7f0d0170
			public const int suggestion8 = 2131558768;
			
			// aapt resource value: 0x7f0d0166
			public const int suggestionsLayout = 2131558758;
			
			// aapt resource value: 0x7f0d0167
			public const int suggestionsTable = 2131558759;
			
			// aapt resource value: 0x7f0d00c1
			public const int system_conversion_from = 2131558593;
			
			// aapt resource value: 0x7f0d000b
			public const int tabMode = 2131558411;
			
			// aapt resource value: 0x7f0d0022
			public const int terrain = 2131558434;
			
			// aapt resource value: 0x7f0d017f
			public const int test_done = 2131558783;
			
			// aapt resource value: 0x7f0d0171
			public const int test_layout = 2131558769;
			
			// aapt resource value: 0x7f0d003b
			public const int title = 2131558459;
			
			// aapt resource value: 0x7f0d00cd
			public const int total_sum_label = 2131558605;
			
			// aapt resource value: 0x7f0d0124
			public const int tutorialButton = 2131558692;
			
			// aapt resource value: 0x7f0d0182
			public const int tutorialCancelButton = 2131558786;
			
			// aapt resource value: 0x7f0d0194
			public const int tutorial_back = 2131558804;
			
			// aapt resource value: 0x7f0d0183
			public const int tutorial_content = 2131558787;
			
			// aapt resource value: 0x7f0d0195
			public const int tutorial_forward = 2131558805;
			
			// aapt resource value: 0x7f0d0196
			public const int tutorial_next_button = 2131558806;
			
			// aapt resource value: 0x7f0d0184
			public const int tutorial_step1 = 2131558788;
			
			// aapt resource value: 0x7f0d0185
			public const int tutorial_step1_a = 2131558789;
			
			// aapt resource value: 0x7f0d0186
			public const int tutorial_step1_b = 2131558790;
			
			// aapt resource value: 0x7f0d0187
			public const int tutorial_step2 = 2131558791;
			
			// aapt resource value: 0x7f0d0188
			public const int tutorial_step2_a = 2131558792;
			
			// aapt resource value: 0x7f0d0189
			public const int tutorial_step2_b = 2131558793;
			
			// aapt resource value: 0x7f0d018a
			public const int tutorial_step3 = 2131558794;
			
			// aapt resource value: 0x7f0d018b
			public const int tutorial_step3_a = 2131558795;
			
			// aapt resource value: 0x7f0d018c
			public const int tutorial_step3_b = 2131558796;
			
			// aapt resource value: 0x7f0d018d
			public const int tutorial_step4 = 2131558797;
			
			// aapt resource value: 0x7f0d018e
			public const int tutorial_step4_a = 2131558798;
			
			// aapt resource value: 0x7f0d018f
			public const int tutorial_step4_b = 2131558799;
			
			// aapt resource value: 0x7f0d0190
			public const int tutorial_step5 = 2131558800;
			
			// aapt resource value: 0x7f0d0191
			public const int tutorial_step5_a = 2131558801;
			
			// aapt resource value: 0x7f0d0192
			public const int tutorial_step5_b = 2131558802;
			
			// aapt resource value: 0x7f0d0193
			public const int tutorial_steps = 2131558803;
			
			// aapt resource value: 0x7f0d0180
			public const int tutorial_title = 2131558784;
			
			// aapt resource value: 0x7f0d0181
			public const int tutorial_under_title = 2131558785;
			
			// aapt resource value: 0x7f0d0076
			public const int unlockInfo = 2131558518;
			
			// aapt resource value: 0x7f0d0008
			public const int up = 2131558408;
			
			// aapt resource value: 0x7f0d0012
			public const int useLogo = 2131558418;
			
			// aapt resource value: 0x7f0d0107
			public const int valueBaseBinary = 2131558663;
			
			// aapt resource value: 0x7f0d0106
			public const int valueBaseGroup = 2131558662;
			
			// aapt resource value: 0x7f0d010b
			public const int valueBaseHex = 2131558667;
			
			// aapt resource value: 0x7f0d0109
			public const int valueBaseQat = 2131558665;
			
			// aapt resource value: 0x7f0d001a
			public const int withText = 2131558426;
			
			// aapt resource value: 0x7f0d001d
			public const int wrap_content = 2131558429;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0e0000
			public const int abc_max_action_buttons = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int google_play_services_version = 2131623937;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_include = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_activity_chooser_view_list_item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_expanded_menu_layout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_list_menu_item_checkbox = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_list_menu_item_icon = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_radio = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_popup_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_screen_content_include = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_screen_simple = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_simple_overlay_action_mode = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_toolbar = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_search_dropdown_item_icons_2line = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_view = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_simple_dropdown_hint = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int AchievementActivity = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int AchievementDialog = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int AchievementProgressFrag = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int BestScore = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int BracketLayout = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int CategoryFragment = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int DiscountFragment = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int ExplainFragmentBin = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ExplainFragmentHex = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int ExplainFragmentQat = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int GuessActivity = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int InfoActivity = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int KeyboardFrag = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int LeaderboardActivity = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int LeaderboardElement = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int ModeFragment = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int mr_media_route_chooser_dialog = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int mr_media_route_controller_dialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int mr_media_route_list_item = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int NavigationBarFragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ProgressFrag = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int PurchaseFragment = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int PurchaseItem = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int RateUsFragment = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int ResultFragment = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int SegmentFragmentBin = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int SegmentFragmentHex = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int SegmentFragmentQua = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int SetupActivity = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int splashScreen = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int SuggestionFrag = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int support_simple_spinner_dropdown_item = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int TestActivity = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int TutorialActivity = 2130903096;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f070000
			public const int fins_button = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int gameaudio__click = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int gameaudio__flourish_spacey_1 = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int gameaudio__loose_deny_casual_2 = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int gameaudio__spacey_1up_power_up = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int gtm_analytics = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int Heart_Of_The_Sun = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int Heat_Death = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int Lightscape = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int Mission_Approach = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int New_World_Dawn = 2131165194;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
