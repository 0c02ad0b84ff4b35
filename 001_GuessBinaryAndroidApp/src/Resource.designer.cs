#pragma warning disable 1591

namespace GuessBinaryAndroidApp
{
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int _0000_32hexmaster_img = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int _0000_back_ico_on = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int _0000_choice_locked = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int _0000_close_on = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int _0000_exp_cell_on = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int _0000_explain_on = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int _0000_img_back = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int _0000_img_hex = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int _0000_img_pure2 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int _0000_img_shareandlearn_a = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int _0000_inapp_on = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int _0000_infotap_on = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int _0000_leaderboard_locked = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int _0000_login_on = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int _0000_menu_off = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int _0000_pause_ico = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int _0000_prog_mark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int _0000_qat_ico = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int _0000_qatexp_cell_on = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int _0000_rem_ads_enabled = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int _0000_stars = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int _0000_STEP4 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int _0000_step5 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int _0000_sys1_mark = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int _0000_tab_active = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int _0000_tutorial_ico = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int _0000_tutorial_on = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int _0000_unlock_enabled = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int _0001_back_ico_off = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int _0001_bin_select_on = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int _0001_choice_on = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int _0001_close_off = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int _0001_close_on = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int _0001_dontask_on = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int _0001_explain_off = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int _0001_glow = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int _0001_img_12bitmode = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int _0001_img_insane = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int _0001_inapp_off = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int _0001_infotap_off = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int _0001_login_off = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int _0001_menu_on = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int _0001_play_ico = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int _0001_prog_bar_active = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int _0001_qat_ico_locked = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int _0001_rem_ads_on = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int _0001_STEP3 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int _0001_step4 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int _0001_tutorial_off = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int _0001_unlock_on = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int _0002_bin_select_off = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int _0002_binary_1001001 = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int _0002_cellexplain_on = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int _0002_choice_off = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int _0002_close_off = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int _0002_dontask_off = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int _0002_gplay_in = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int _0002_img_16bitmode = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int _0002_img_hex2 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int _0002_interact_ico_on = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int _0002_prog_bar_back = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int _0002_rem_ads_off = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int _0002_setupprog_mark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int _0002_share_link = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int _0002_STEP2 = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int _0002_step3 = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int _0002_sys_ico_bck = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int _0002_unlock_off = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int _0003_binary_111 = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int _0003_cellexplain_off = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int _0003_decimal_ico = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int _0003_gplay_out = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int _0003_img_24bitmode = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int _0003_img_binary_a = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int _0003_img_qat = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int _0003_interact_ico_off = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int _0003_later_on = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int _0003_qat_select_off = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int _0003_score_ico = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int _0003_setupprog_bar = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int _0003_share_on = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int _0003_STEP1 = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int _0003_step2 = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int _0003_top10_on = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int _0003_unlock_enabled = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int _0004_arrow = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int _0004_binary_random = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int _0004_corner_upright = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int _0004_exp_cell_on = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int _0004_gc_in = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int _0004_img_32bitmode = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int _0004_img_binary_b = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int _0004_later_off = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int _0004_learn_ico_on = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int _0004_qat_select_on = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int _0004_setupprog_reference = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int _0004_share_off = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int _0004_STEP0 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int _0004_step1 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int _0004_top10_off = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int _0004_unlock_on = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int _0005_achievements_on = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int _0005_cell_error = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int _0005_corner_upleft = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int _0005_dodecahedron = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int _0005_exp_cell_off = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int _0005_gc_out = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int _0005_img_pure = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int _0005_img_segments = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int _0005_learn_ico_off = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int _0005_qat_select_locked = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int _0005_share_box = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int _0005_step0 = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int _0005_unlock_off = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int _0005_userplace_locked = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int _0006_achievements_off = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int _0006_cell_on = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int _0006_computer_zoom = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int _0006_corner_downleft = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int _0006_expsum = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int _0006_frame = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int _0006_freeplay_enabled = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int _0006_hex_select_on = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int _0006_img_assisted = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int _0006_music_ico = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int _0006_restart_on = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int _0006_support_ico_on = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int _0006_userplace_on = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int _0007_cell_off = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int _0007_computer_normal = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int _0007_corner_downright = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int _0007_exp_frame = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int _0007_freeplay_on = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int _0007_hex_select_off = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int _0007_img_winthegame_a = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int _0007_leaderboard_on = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int _0007_overlay_panel = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int _0007_restart_off = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int _0007_sound_ico = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int _0007_support_ico_off = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int _0007_userplace_off = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int _0008_circuit_zoom = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int _0008_freeplay_off = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int _0008_hex_select_locked = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int _0008_img_winthegame_b = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int _0008_leaderboard_off = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int _0008_mute_ico = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int _0008_optimize_ico = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int _0008_sum_win = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int _0008_upselling_ico_on = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int _0009_circuit_normal = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int _0009_done_on = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int _0009_img_shareandlearn_a = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int _0009_optimize_ico_locked = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int _0009_prog_mark = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int _0009_sum_default = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int _0009_upselling_ico_off = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int _0010_done_off = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int _0010_leibniz_normal = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int _0010_non_opt_ico = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int _0010_privacy_ico_on = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int _0010_prog_bar = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int _0011_earth = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int _0011_frame = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int _0011_non_opt_ico_locked = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int _0011_privacy_ico_off = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int _0011_prog_reference = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int _0011_purchase_panel = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int _0012_1 = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int _0012_bin_ico = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int _0012_credits_ico_on = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int _0012_prog_mastered = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int _0012_step_position = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int _0013_credits_ico_off = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int _0013_hex_ico = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int _0013_inp1_on = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int _0013_prog_normal = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int _0013_step_chain_1 = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int _0014_binary_on = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int _0014_inp1_off = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int _0014_link = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int _0014_prog_locked = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int _0014_step_chain_2 = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int _0015_2 = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int _0015_binary_off = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int _0015_frame = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int _0015_step_chain_3 = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int _0016_inp2_on = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int _0016_oct_ico = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int _0016_overlay_background = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int _0016_step_chain_4 = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int _0017_inp2_off = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int _0017_oct_on = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int _0017_step_chain_off = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int _0018_3 = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int _0018_forward_ico_on = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int _0018_oct_off = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int _0019_forward_ico_off = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int _0019_hex_on = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int _0019_inp3_on = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int _0020_hex_off = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int _0020_inp3_off = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int _0020_return_ico_on = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int _0021_4 = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int _0021_return_ico_off = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int _0022_infotap_ico = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int _0022_inp4_on = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int _0022_mode_selector = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int _0023_32bit_mode_on = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int _0023_infotap_on = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int _0023_inp4_off = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int _0024_32bit_mode_off = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int _0024_5 = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int _0024_infotap_off = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int _0025_32bit_mode_locked = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int _0025_inp5_on = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int _0025_pause_ico = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int _0026_24bit_mode_on = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int _0026_inp5_off = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int _0026_play_ico = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int _0027_24bit_mode_off = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int _0027_6 = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int _0027_play_on = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int _0028_24bit_mode_locked = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int _0028_inp6_on = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int _0028_play_off = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int _0029_16bit_mode_on = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int _0029_inp6_off = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int _0030_16bit_mode_off = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int _0030_7 = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int _0031_16bit_mode_locked = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int _0031_inp7_on = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int _0032_12bit_mode_on = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int _0032_inp7_off = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int _0033_12bit_mode_off = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int _0033_8 = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int _0034_12bit_mode_locked = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int _0034_inp8_on = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int _0035_8bit_mode_on = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int _0035_inp8_off = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int _0036_8bit_mode_off = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int _0036_9 = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int _0037_inp9_on = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int _0037_mode_bar = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int _0038_assisted_on = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int _0038_inp9_off = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int _0039_assisted_off = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int _0039_c = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int _0040_inpc_on = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int _0040_pure_on = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int _0041_inpc_off = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int _0041_pure_off = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int _0042_0 = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int _0042_insane_on = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int _0043_inp0_on = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int _0043_insane_off = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int _0044_inp0_off = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int _0044_start_on = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int _0045_enter = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int _0045_start_off = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int _0046_background_setup = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int _0046_inpenter_on = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int _0047_inpenter_off = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int _0047_oct_locked = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int _0048_check_on = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int _0048_hex_locked = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int _0049_check_off = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int _0049_insane_locked = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int _0050_background_game = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int _0050_oct_ico_locked = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int _0051_hex_ico_locked = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int _01_mute_ico = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int _02_sound_ico = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int _03_music_ico = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int abc_ab_share_pack_holo_dark = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int abc_ab_share_pack_holo_light = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int abc_btn_check_material = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int abc_btn_check_to_on_mtrl_000 = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int abc_btn_check_to_on_mtrl_015 = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int abc_btn_radio_material = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int abc_cab_background_internal_bg = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int abc_cab_background_top_material = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int abc_cab_background_top_mtrl_alpha = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int abc_edit_text_material = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int abc_ic_clear_mtrl_alpha = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int abc_ic_menu_share_mtrl_alpha = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int abc_ic_search_api_mtrl_alpha = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int abc_item_background_holo_dark = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int abc_item_background_holo_light = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int abc_list_divider_mtrl_alpha = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int abc_list_focused_holo = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int abc_list_longpressed_holo = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int abc_list_pressed_holo_dark = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int abc_list_pressed_holo_light = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int abc_list_selector_background_transition_holo_dark = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int abc_list_selector_background_transition_holo_light = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int abc_list_selector_disabled_holo_dark = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int abc_list_selector_disabled_holo_light = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int abc_list_selector_holo_dark = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int abc_list_selector_holo_light = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int abc_popup_background_mtrl_mult = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int abc_spinner_mtrl_am_alpha = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int abc_switch_thumb_material = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int abc_switch_track_mtrl_alpha = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int abc_tab_indicator_material = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int abc_tab_indicator_mtrl_alpha = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int abc_textfield_activated_mtrl_alpha = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int abc_textfield_default_mtrl_alpha = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int abc_textfield_search_default_mtrl_alpha = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int abc_textfield_search_material = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int achievement_background = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int achievement_bin_icon = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int achievement_hex_icon = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int achievement_icon = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int achievement_qat_icon = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int achievement_selector = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int back_icon = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int bc_icon = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int bin_icon = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int bit12_icon = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int bit16_icon = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int bit24_icon = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int bit32_icon = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int bit8_icon = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int blue_cursor = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int category_button = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int common_full_open_on_phone = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int common_ic_googleplayservices = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int common_signin_btn_icon_dark = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int common_signin_btn_icon_disabled_dark = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int common_signin_btn_icon_disabled_focus_light = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int common_signin_btn_icon_disabled_light = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int common_signin_btn_icon_focus_dark = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int common_signin_btn_icon_focus_light = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int common_signin_btn_icon_light = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int common_signin_btn_icon_normal_dark = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int common_signin_btn_icon_normal_light = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int common_signin_btn_icon_pressed_dark = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int common_signin_btn_icon_pressed_light = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int common_signin_btn_text_dark = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int common_signin_btn_text_disabled_dark = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int common_signin_btn_text_disabled_focus_dark = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int common_signin_btn_text_disabled_focus_light = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int common_signin_btn_text_disabled_light = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int common_signin_btn_text_focus_dark = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int common_signin_btn_text_focus_light = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int common_signin_btn_text_light = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int common_signin_btn_text_normal_dark = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int common_signin_btn_text_normal_light = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int common_signin_btn_text_pressed_dark = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int common_signin_btn_text_pressed_light = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int conversion_background = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int conversion_glow = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int corners = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int explanation_back = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int explanation_forward = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int explanation_info = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int explanation_play = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int hdpi_0000_32hexmaster_img = 2130837878;
			
			// aapt resource value: 0x7f020177
			public const int hdpi_0000_back_ico_on = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int hdpi_0000_choice_locked = 2130837880;
			
			// aapt resource value: 0x7f020179
			public const int hdpi_0000_close_on = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int hdpi_0000_exp_cell_on = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int hdpi_0000_explain_on = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int hdpi_0000_img_back = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int hdpi_0000_img_hex = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int hdpi_0000_img_pure2 = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int hdpi_0000_img_shareandlearn_a = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int hdpi_0000_infotap_on = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int hdpi_0000_leaderboard_locked = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int hdpi_0000_login_on = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int hdpi_0000_menu_off = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int hdpi_0000_pause_ico = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int hdpi_0000_prog_mark = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int hdpi_0000_qat_ico = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int hdpi_0000_qatexp_cell_on = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int hdpi_0000_rem_ads_enabled = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int hdpi_0000_stars = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int hdpi_0000_STEP4 = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int hdpi_0000_step5 = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int hdpi_0000_sys1_mark = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int hdpi_0000_tab_active = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int hdpi_0000_tutorial_ico = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int hdpi_0000_tutorial_on = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int hdpi_0000_unlock_enabled = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int hdpi_0001_back_ico_off = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int hdpi_0001_bin_select_on = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int hdpi_0001_choice_on = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int hdpi_0001_close_off = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int hdpi_0001_close_on = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int hdpi_0001_dontask_on = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int hdpi_0001_explain_off = 2130837911;
			
			// aapt resource value: 0x7f020198
			public const int hdpi_0001_glow = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int hdpi_0001_img_12bitmode = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int hdpi_0001_img_insane = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int hdpi_0001_infotap_off = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int hdpi_0001_login_off = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int hdpi_0001_menu_on = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int hdpi_0001_play_ico = 2130837918;
			
			// aapt resource value: 0x7f02019f
			public const int hdpi_0001_prog_bar_active = 2130837919;
			
			// aapt resource value: 0x7f0201a0
			public const int hdpi_0001_qat_ico_locked = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int hdpi_0001_rem_ads_on = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int hdpi_0001_STEP3 = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int hdpi_0001_step4 = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int hdpi_0001_tutorial_off = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int hdpi_0001_unlock_on = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int hdpi_0002_bin_select_off = 2130837926;
			
			// aapt resource value: 0x7f0201a7
			public const int hdpi_0002_binary_1001001 = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int hdpi_0002_cellexplain_on = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int hdpi_0002_choice_off = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int hdpi_0002_close_off = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int hdpi_0002_dontask_off = 2130837931;
			
			// aapt resource value: 0x7f0201ac
			public const int hdpi_0002_gplay_in = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int hdpi_0002_img_16bitmode = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int hdpi_0002_img_hex2 = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int hdpi_0002_interact_ico_on = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int hdpi_0002_prog_bar_back = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int hdpi_0002_rem_ads_off = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int hdpi_0002_setupprog_mark = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int hdpi_0002_share_link = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int hdpi_0002_STEP2 = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int hdpi_0002_step3 = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int hdpi_0002_sys_ico_bck = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int hdpi_0002_unlock_off = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int hdpi_0003_binary_111 = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int hdpi_0003_cellexplain_off = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int hdpi_0003_decimal_ico = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int hdpi_0003_gplay_out = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int hdpi_0003_img_24bitmode = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int hdpi_0003_img_binary_a = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int hdpi_0003_img_qat = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int hdpi_0003_interact_ico_off = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int hdpi_0003_later_on = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int hdpi_0003_qat_select_off = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int hdpi_0003_score_ico = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int hdpi_0003_setupprog_bar = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int hdpi_0003_share_on = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int hdpi_0003_STEP1 = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int hdpi_0003_step2 = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int hdpi_0003_top10_on = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int hdpi_0003_unlock_enabled = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int hdpi_0004_arrow = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int hdpi_0004_binary_random = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int hdpi_0004_corner_upright = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int hdpi_0004_exp_cell_on = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int hdpi_0004_gc_in = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int hdpi_0004_img_32bitmode = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int hdpi_0004_img_binary_b = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int hdpi_0004_later_off = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int hdpi_0004_learn_ico_on = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int hdpi_0004_qat_select_on = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int hdpi_0004_setupprog_reference = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int hdpi_0004_share_off = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int hdpi_0004_STEP0 = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int hdpi_0004_step1 = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int hdpi_0004_top10_off = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int hdpi_0004_unlock_on = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int hdpi_0005_achievements_on = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int hdpi_0005_cell_error = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int hdpi_0005_corner_upleft = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int hdpi_0005_dodecahedron = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int hdpi_0005_exp_cell_off = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int hdpi_0005_gc_out = 2130837982;
			
			// aapt resource value: 0x7f0201df
			public const int hdpi_0005_img_pure = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int hdpi_0005_img_segments = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int hdpi_0005_learn_ico_off = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int hdpi_0005_qat_select_locked = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int hdpi_0005_share_box = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int hdpi_0005_step0 = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int hdpi_0005_unlock_off = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int hdpi_0005_userplace_locked = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int hdpi_0006_achievements_off = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int hdpi_0006_cell_on = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int hdpi_0006_computer_zoom = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int hdpi_0006_corner_downleft = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int hdpi_0006_expsum = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int hdpi_0006_frame = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int hdpi_0006_freeplay_enabled = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int hdpi_0006_hex_select_on = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int hdpi_0006_img_assisted = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int hdpi_0006_music_ico = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int hdpi_0006_restart_on = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int hdpi_0006_support_ico_on = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int hdpi_0006_userplace_on = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int hdpi_0007_cell_off = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int hdpi_0007_computer_normal = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int hdpi_0007_corner_downright = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int hdpi_0007_exp_frame = 2130838007;
			
			// aapt resource value: 0x7f0201f8
			public const int hdpi_0007_freeplay_on = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int hdpi_0007_hex_select_off = 2130838009;
			
			// aapt resource value: 0x7f0201fa
			public const int hdpi_0007_img_winthegame_a = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int hdpi_0007_leaderboard_on = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int hdpi_0007_overlay_panel = 2130838012;
			
			// aapt resource value: 0x7f0201fd
			public const int hdpi_0007_restart_off = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int hdpi_0007_sound_ico = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int hdpi_0007_support_ico_off = 2130838015;
			
			// aapt resource value: 0x7f020200
			public const int hdpi_0007_userplace_off = 2130838016;
			
			// aapt resource value: 0x7f020201
			public const int hdpi_0008_circuit_zoom = 2130838017;
			
			// aapt resource value: 0x7f020202
			public const int hdpi_0008_freeplay_off = 2130838018;
			
			// aapt resource value: 0x7f020203
			public const int hdpi_0008_hex_select_locked = 2130838019;
			
			// aapt resource value: 0x7f020204
			public const int hdpi_0008_img_winthegame_b = 2130838020;
			
			// aapt resource value: 0x7f020205
			public const int hdpi_0008_leaderboard_off = 2130838021;
			
			// aapt resource value: 0x7f020206
			public const int hdpi_0008_mute_ico = 2130838022;
			
			// aapt resource value: 0x7f020207
			public const int hdpi_0008_optimize_ico = 2130838023;
			
			// aapt resource value: 0x7f020208
			public const int hdpi_0008_sum_win = 2130838024;
			
			// aapt resource value: 0x7f020209
			public const int hdpi_0008_upselling_ico_on = 2130838025;
			
			// aapt resource value: 0x7f02020a
			public const int hdpi_0009_circuit_normal = 2130838026;
			
			// aapt resource value: 0x7f02020b
			public const int hdpi_0009_done_on = 2130838027;
			
			// aapt resource value: 0x7f02020c
			public const int hdpi_0009_img_shareandlearn_a = 2130838028;
			
			// aapt resource value: 0x7f02020d
			public const int hdpi_0009_optimize_ico_locked = 2130838029;
			
			// aapt resource value: 0x7f02020e
			public const int hdpi_0009_prog_mark = 2130838030;
			
			// aapt resource value: 0x7f02020f
			public const int hdpi_0009_sum_default = 2130838031;
			
			// aapt resource value: 0x7f020210
			public const int hdpi_0009_upselling_ico_off = 2130838032;
			
			// aapt resource value: 0x7f020211
			public const int hdpi_0010_done_off = 2130838033;
			
			// aapt resource value: 0x7f020212
			public const int hdpi_0010_leibniz_normal = 2130838034;
			
			// aapt resource value: 0x7f020213
			public const int hdpi_0010_non_opt_ico = 2130838035;
			
			// aapt resource value: 0x7f020214
			public const int hdpi_0010_privacy_ico_on = 2130838036;
			
			// aapt resource value: 0x7f020215
			public const int hdpi_0010_prog_bar = 2130838037;
			
			// aapt resource value: 0x7f020216
			public const int hdpi_0011_earth = 2130838038;
			
			// aapt resource value: 0x7f020217
			public const int hdpi_0011_frame = 2130838039;
			
			// aapt resource value: 0x7f020218
			public const int hdpi_0011_non_opt_ico_locked = 2130838040;
			
			// aapt resource value: 0x7f020219
			public const int hdpi_0011_privacy_ico_off = 2130838041;
			
			// aapt resource value: 0x7f02021a
			public const int hdpi_0011_prog_reference = 2130838042;
			
			// aapt resource value: 0x7f02021b
			public const int hdpi_0011_purchase_panel = 2130838043;
			
			// aapt resource value: 0x7f02021c
			public const int hdpi_0012_1 = 2130838044;
			
			// aapt resource value: 0x7f02021d
			public const int hdpi_0012_bin_ico = 2130838045;
			
			// aapt resource value: 0x7f02021e
			public const int hdpi_0012_credits_ico_on = 2130838046;
			
			// aapt resource value: 0x7f02021f
			public const int hdpi_0012_prog_mastered = 2130838047;
			
			// aapt resource value: 0x7f020220
			public const int hdpi_0012_step_position = 2130838048;
			
			// aapt resource value: 0x7f020221
			public const int hdpi_0013_credits_ico_off = 2130838049;
			
			// aapt resource value: 0x7f020222
			public const int hdpi_0013_hex_ico = 2130838050;
			
			// aapt resource value: 0x7f020223
			public const int hdpi_0013_inp1_on = 2130838051;
			
			// aapt resource value: 0x7f020224
			public const int hdpi_0013_prog_normal = 2130838052;
			
			// aapt resource value: 0x7f020225
			public const int hdpi_0013_step_chain_1 = 2130838053;
			
			// aapt resource value: 0x7f020226
			public const int hdpi_0014_binary_on = 2130838054;
			
			// aapt resource value: 0x7f020227
			public const int hdpi_0014_inp1_off = 2130838055;
			
			// aapt resource value: 0x7f020228
			public const int hdpi_0014_link = 2130838056;
			
			// aapt resource value: 0x7f020229
			public const int hdpi_0014_prog_locked = 2130838057;
			
			// aapt resource value: 0x7f02022a
			public const int hdpi_0014_step_chain_2 = 2130838058;
			
			// aapt resource value: 0x7f02022b
			public const int hdpi_0015_2 = 2130838059;
			
			// aapt resource value: 0x7f02022c
			public const int hdpi_0015_binary_off = 2130838060;
			
			// aapt resource value: 0x7f02022d
			public const int hdpi_0015_frame = 2130838061;
			
			// aapt resource value: 0x7f02022e
			public const int hdpi_0015_step_chain_3 = 2130838062;
			
			// aapt resource value: 0x7f02022f
			public const int hdpi_0016_inp2_on = 2130838063;
			
			// aapt resource value: 0x7f020230
			public const int hdpi_0016_oct_ico = 2130838064;
			
			// aapt resource value: 0x7f020231
			public const int hdpi_0016_overlay_background = 2130838065;
			
			// aapt resource value: 0x7f020232
			public const int hdpi_0016_step_chain_4 = 2130838066;
			
			// aapt resource value: 0x7f020233
			public const int hdpi_0017_inp2_off = 2130838067;
			
			// aapt resource value: 0x7f020234
			public const int hdpi_0017_oct_on = 2130838068;
			
			// aapt resource value: 0x7f020235
			public const int hdpi_0017_step_chain_off = 2130838069;
			
			// aapt resource value: 0x7f020236
			public const int hdpi_0018_3 = 2130838070;
			
			// aapt resource value: 0x7f020237
			public const int hdpi_0018_forward_ico_on = 2130838071;
			
			// aapt resource value: 0x7f020238
			public const int hdpi_0018_oct_off = 2130838072;
			
			// aapt resource value: 0x7f020239
			public const int hdpi_0019_forward_ico_off = 2130838073;
			
			// aapt resource value: 0x7f02023a
			public const int hdpi_0019_hex_on = 2130838074;
			
			// aapt resource value: 0x7f02023b
			public const int hdpi_0019_inp3_on = 2130838075;
			
			// aapt resource value: 0x7f02023c
			public const int hdpi_0020_hex_off = 2130838076;
			
			// aapt resource value: 0x7f02023d
			public const int hdpi_0020_inp3_off = 2130838077;
			
			// aapt resource value: 0x7f02023e
			public const int hdpi_0020_return_ico_on = 2130838078;
			
			// aapt resource value: 0x7f02023f
			public const int hdpi_0021_4 = 2130838079;
			
			// aapt resource value: 0x7f020240
			public const int hdpi_0021_return_ico_off = 2130838080;
			
			// aapt resource value: 0x7f020241
			public const int hdpi_0022_infotap_ico = 2130838081;
			
			// aapt resource value: 0x7f020242
			public const int hdpi_0022_inp4_on = 2130838082;
			
			// aapt resource value: 0x7f020243
			public const int hdpi_0022_mode_selector = 2130838083;
			
			// aapt resource value: 0x7f020244
			public const int hdpi_0023_32bit_mode_on = 2130838084;
			
			// aapt resource value: 0x7f020245
			public const int hdpi_0023_infotap_on = 2130838085;
			
			// aapt resource value: 0x7f020246
			public const int hdpi_0023_inp4_off = 2130838086;
			
			// aapt resource value: 0x7f020247
			public const int hdpi_0024_32bit_mode_off = 2130838087;
			
			// aapt resource value: 0x7f020248
			public const int hdpi_0024_5 = 2130838088;
			
			// aapt resource value: 0x7f020249
			public const int hdpi_0024_infotap_off = 2130838089;
			
			// aapt resource value: 0x7f02024a
			public const int hdpi_0025_32bit_mode_locked = 2130838090;
			
			// aapt resource value: 0x7f02024b
			public const int hdpi_0025_inp5_on = 2130838091;
			
			// aapt resource value: 0x7f02024c
			public const int hdpi_0025_pause_ico = 2130838092;
			
			// aapt resource value: 0x7f02024d
			public const int hdpi_0026_24bit_mode_on = 2130838093;
			
			// aapt resource value: 0x7f02024e
			public const int hdpi_0026_inp5_off = 2130838094;
			
			// aapt resource value: 0x7f02024f
			public const int hdpi_0026_play_ico = 2130838095;
			
			// aapt resource value: 0x7f020250
			public const int hdpi_0027_24bit_mode_off = 2130838096;
			
			// aapt resource value: 0x7f020251
			public const int hdpi_0027_6 = 2130838097;
			
			// aapt resource value: 0x7f020252
			public const int hdpi_0027_play_on = 2130838098;
			
			// aapt resource value: 0x7f020253
			public const int hdpi_0028_24bit_mode_locked = 2130838099;
			
			// aapt resource value: 0x7f020254
			public const int hdpi_0028_inp6_on = 2130838100;
			
			// aapt resource value: 0x7f020255
			public const int hdpi_0028_play_off = 2130838101;
			
			// aapt resource value: 0x7f020256
			public const int hdpi_0029_16bit_mode_on = 2130838102;
			
			// aapt resource value: 0x7f020257
			public const int hdpi_0029_inp6_off = 2130838103;
			
			// aapt resource value: 0x7f020258
			public const int hdpi_0030_16bit_mode_off = 2130838104;
			
			// aapt resource value: 0x7f020259
			public const int hdpi_0030_7 = 2130838105;
			
			// aapt resource value: 0x7f02025a
			public const int hdpi_0031_16bit_mode_locked = 2130838106;
			
			// aapt resource value: 0x7f02025b
			public const int hdpi_0031_inp7_on = 2130838107;
			
			// aapt resource value: 0x7f02025c
			public const int hdpi_0032_12bit_mode_on = 2130838108;
			
			// aapt resource value: 0x7f02025d
			public const int hdpi_0032_inp7_off = 2130838109;
			
			// aapt resource value: 0x7f02025e
			public const int hdpi_0033_12bit_mode_off = 2130838110;
			
			// aapt resource value: 0x7f02025f
			public const int hdpi_0033_8 = 2130838111;
			
			// aapt resource value: 0x7f020260
			public const int hdpi_0034_12bit_mode_locked = 2130838112;
			
			// aapt resource value: 0x7f020261
			public const int hdpi_0034_inp8_on = 2130838113;
			
			// aapt resource value: 0x7f020262
			public const int hdpi_0035_8bit_mode_on = 2130838114;
			
			// aapt resource value: 0x7f020263
			public const int hdpi_0035_inp8_off = 2130838115;
			
			// aapt resource value: 0x7f020264
			public const int hdpi_0036_8bit_mode_off = 2130838116;
			
			// aapt resource value: 0x7f020265
			public const int hdpi_0036_9 = 2130838117;
			
			// aapt resource value: 0x7f020266
			public const int hdpi_0037_inp9_on = 2130838118;
			
			// aapt resource value: 0x7f020267
			public const int hdpi_0037_mode_bar = 2130838119;
			
			// aapt resource value: 0x7f020268
			public const int hdpi_0038_assisted_on = 2130838120;
			
			// aapt resource value: 0x7f020269
			public const int hdpi_0038_inp9_off = 2130838121;
			
			// aapt resource value: 0x7f02026a
			public const int hdpi_0039_assisted_off = 2130838122;
			
			// aapt resource value: 0x7f02026b
			public const int hdpi_0039_c = 2130838123;
			
			// aapt resource value: 0x7f02026c
			public const int hdpi_0040_inpc_on = 2130838124;
			
			// aapt resource value: 0x7f02026d
			public const int hdpi_0040_pure_on = 2130838125;
			
			// aapt resource value: 0x7f02026e
			public const int hdpi_0041_inpc_off = 2130838126;
			
			// aapt resource value: 0x7f02026f
			public const int hdpi_0041_pure_off = 2130838127;
			
			// aapt resource value: 0x7f020270
			public const int hdpi_0042_0 = 2130838128;
			
			// aapt resource value: 0x7f020271
			public const int hdpi_0042_insane_on = 2130838129;
			
			// aapt resource value: 0x7f020272
			public const int hdpi_0043_inp0_on = 2130838130;
			
			// aapt resource value: 0x7f020273
			public const int hdpi_0043_insane_off = 2130838131;
			
			// aapt resource value: 0x7f020274
			public const int hdpi_0044_inp0_off = 2130838132;
			
			// aapt resource value: 0x7f020275
			public const int hdpi_0044_start_on = 2130838133;
			
			// aapt resource value: 0x7f020276
			public const int hdpi_0045_enter = 2130838134;
			
			// aapt resource value: 0x7f020277
			public const int hdpi_0045_start_off = 2130838135;
			
			// aapt resource value: 0x7f020278
			public const int hdpi_0046_background_setup = 2130838136;
			
			// aapt resource value: 0x7f020279
			public const int hdpi_0046_inpenter_on = 2130838137;
			
			// aapt resource value: 0x7f02027a
			public const int hdpi_0047_inpenter_off = 2130838138;
			
			// aapt resource value: 0x7f02027b
			public const int hdpi_0047_oct_locked = 2130838139;
			
			// aapt resource value: 0x7f02027c
			public const int hdpi_0048_check_on = 2130838140;
			
			// aapt resource value: 0x7f02027d
			public const int hdpi_0048_hex_locked = 2130838141;
			
			// aapt resource value: 0x7f02027e
			public const int hdpi_0049_check_off = 2130838142;
			
			// aapt resource value: 0x7f02027f
			public const int hdpi_0049_insane_locked = 2130838143;
			
			// aapt resource value: 0x7f020280
			public const int hdpi_0050_background_game = 2130838144;
			
			// aapt resource value: 0x7f020281
			public const int hdpi_0050_oct_ico_locked = 2130838145;
			
			// aapt resource value: 0x7f020282
			public const int hdpi_0051_hex_ico_locked = 2130838146;
			
			// aapt resource value: 0x7f020283
			public const int hdpi_01_mute_ico = 2130838147;
			
			// aapt resource value: 0x7f020284
			public const int hdpi_02_sound_ico = 2130838148;
			
			// aapt resource value: 0x7f020285
			public const int hdpi_03_music_ico = 2130838149;
			
			// aapt resource value: 0x7f020286
			public const int hdpi__0000_inapp_on = 2130838150;
			
			// aapt resource value: 0x7f020287
			public const int hdpi__0001_inapp_off = 2130838151;
			
			// aapt resource value: 0x7f020288
			public const int hdpibc_icon = 2130838152;
			
			// aapt resource value: 0x7f020289
			public const int hdpicorners = 2130838153;
			
			// aapt resource value: 0x7f02028a
			public const int hex_icon = 2130838154;
			
			// aapt resource value: 0x7f02028b
			public const int ic_plusone_medium_off_client = 2130838155;
			
			// aapt resource value: 0x7f02028c
			public const int ic_plusone_small_off_client = 2130838156;
			
			// aapt resource value: 0x7f02028d
			public const int ic_plusone_standard_off_client = 2130838157;
			
			// aapt resource value: 0x7f02028e
			public const int ic_plusone_tall_off_client = 2130838158;
			
			// aapt resource value: 0x7f02028f
			public const int info_button = 2130838159;
			
			// aapt resource value: 0x7f020290
			public const int info_close = 2130838160;
			
			// aapt resource value: 0x7f020291
			public const int info_credits = 2130838161;
			
			// aapt resource value: 0x7f020292
			public const int info_interact = 2130838162;
			
			// aapt resource value: 0x7f020293
			public const int info_learn = 2130838163;
			
			// aapt resource value: 0x7f020294
			public const int info_link = 2130838164;
			
			// aapt resource value: 0x7f020295
			public const int info_privacy = 2130838165;
			
			// aapt resource value: 0x7f020296
			public const int info_support = 2130838166;
			
			// aapt resource value: 0x7f020297
			public const int info_upselling = 2130838167;
			
			// aapt resource value: 0x7f020298
			public const int input_bottom_left = 2130838168;
			
			// aapt resource value: 0x7f020299
			public const int input_bottom_right = 2130838169;
			
			// aapt resource value: 0x7f02029a
			public const int input_center = 2130838170;
			
			// aapt resource value: 0x7f02029b
			public const int input_top_left = 2130838171;
			
			// aapt resource value: 0x7f02029c
			public const int input_top_right = 2130838172;
			
			// aapt resource value: 0x7f02029d
			public const int leaderboard_buttons_background = 2130838173;
			
			// aapt resource value: 0x7f02029e
			public const int leaderboard_icon = 2130838174;
			
			// aapt resource value: 0x7f02029f
			public const int leaderboard_own_score_icon = 2130838175;
			
			// aapt resource value: 0x7f0202a0
			public const int leaderboard_top_scores_icon = 2130838176;
			
			// aapt resource value: 0x7f0202a1
			public const int line = 2130838177;
			
			// aapt resource value: 0x7f0202a2
			public const int mdpi_0000_32hexmaster_img = 2130838178;
			
			// aapt resource value: 0x7f0202a3
			public const int mdpi_0000_back_ico_on = 2130838179;
			
			// aapt resource value: 0x7f0202a4
			public const int mdpi_0000_choice_locked = 2130838180;
			
			// aapt resource value: 0x7f0202a5
			public const int mdpi_0000_close_on = 2130838181;
			
			// aapt resource value: 0x7f0202a6
			public const int mdpi_0000_exp_cell_on = 2130838182;
			
			// aapt resource value: 0x7f0202a7
			public const int mdpi_0000_explain_on = 2130838183;
			
			// aapt resource value: 0x7f0202a8
			public const int mdpi_0000_img_back = 2130838184;
			
			// aapt resource value: 0x7f0202a9
			public const int mdpi_0000_img_hex = 2130838185;
			
			// aapt resource value: 0x7f0202aa
			public const int mdpi_0000_img_pure2 = 2130838186;
			
			// aapt resource value: 0x7f0202ab
			public const int mdpi_0000_img_shareandlearn_a = 2130838187;
			
			// aapt resource value: 0x7f0202ac
			public const int mdpi_0000_infotap_on = 2130838188;
			
			// aapt resource value: 0x7f0202ad
			public const int mdpi_0000_leaderboard_locked = 2130838189;
			
			// aapt resource value: 0x7f0202ae
			public const int mdpi_0000_login_on = 2130838190;
			
			// aapt resource value: 0x7f0202af
			public const int mdpi_0000_menu_off = 2130838191;
			
			// aapt resource value: 0x7f0202b0
			public const int mdpi_0000_pause_ico = 2130838192;
			
			// aapt resource value: 0x7f0202b1
			public const int mdpi_0000_prog_mark = 2130838193;
			
			// aapt resource value: 0x7f0202b2
			public const int mdpi_0000_qat_ico = 2130838194;
			
			// aapt resource value: 0x7f0202b3
			public const int mdpi_0000_qatexp_cell_on = 2130838195;
			
			// aapt resource value: 0x7f0202b4
			public const int mdpi_0000_rem_ads_enabled = 2130838196;
			
			// aapt resource value: 0x7f0202b5
			public const int mdpi_0000_stars = 2130838197;
			
			// aapt resource value: 0x7f0202b6
			public const int mdpi_0000_STEP4 = 2130838198;
			
			// aapt resource value: 0x7f0202b7
			public const int mdpi_0000_step5 = 2130838199;
			
			// aapt resource value: 0x7f0202b8
			public const int mdpi_0000_sys1_mark = 2130838200;
			
			// aapt resource value: 0x7f0202b9
			public const int mdpi_0000_tab_active = 2130838201;
			
			// aapt resource value: 0x7f0202ba
			public const int mdpi_0000_tutorial_ico = 2130838202;
			
			// aapt resource value: 0x7f0202bb
			public const int mdpi_0000_tutorial_on = 2130838203;
			
			// aapt resource value: 0x7f0202bc
			public const int mdpi_0000_unlock_enabled = 2130838204;
			
			// aapt resource value: 0x7f0202bd
			public const int mdpi_0001_back_ico_off = 2130838205;
			
			// aapt resource value: 0x7f0202be
			public const int mdpi_0001_bin_select_on = 2130838206;
			
			// aapt resource value: 0x7f0202bf
			public const int mdpi_0001_choice_on = 2130838207;
			
			// aapt resource value: 0x7f0202c0
			public const int mdpi_0001_close_off = 2130838208;
			
			// aapt resource value: 0x7f0202c1
			public const int mdpi_0001_close_on = 2130838209;
			
			// aapt resource value: 0x7f0202c2
			public const int mdpi_0001_dontask_on = 2130838210;
			
			// aapt resource value: 0x7f0202c3
			public const int mdpi_0001_explain_off = 2130838211;
			
			// aapt resource value: 0x7f0202c4
			public const int mdpi_0001_glow = 2130838212;
			
			// aapt resource value: 0x7f0202c5
			public const int mdpi_0001_img_12bitmode = 2130838213;
			
			// aapt resource value: 0x7f0202c6
			public const int mdpi_0001_img_insane = 2130838214;
			
			// aapt resource value: 0x7f0202c7
			public const int mdpi_0001_infotap_off = 2130838215;
			
			// aapt resource value: 0x7f0202c8
			public const int mdpi_0001_login_off = 2130838216;
			
			// aapt resource value: 0x7f0202c9
			public const int mdpi_0001_menu_on = 2130838217;
			
			// aapt resource value: 0x7f0202ca
			public const int mdpi_0001_play_ico = 2130838218;
			
			// aapt resource value: 0x7f0202cb
			public const int mdpi_0001_prog_bar_active = 2130838219;
			
			// aapt resource value: 0x7f0202cc
			public const int mdpi_0001_qat_ico_locked = 2130838220;
			
			// aapt resource value: 0x7f0202cd
			public const int mdpi_0001_rem_ads_on = 2130838221;
			
			// aapt resource value: 0x7f0202ce
			public const int mdpi_0001_STEP3 = 2130838222;
			
			// aapt resource value: 0x7f0202cf
			public const int mdpi_0001_step4 = 2130838223;
			
			// aapt resource value: 0x7f0202d0
			public const int mdpi_0001_tutorial_off = 2130838224;
			
			// aapt resource value: 0x7f0202d1
			public const int mdpi_0001_unlock_on = 2130838225;
			
			// aapt resource value: 0x7f0202d2
			public const int mdpi_0002_bin_select_off = 2130838226;
			
			// aapt resource value: 0x7f0202d3
			public const int mdpi_0002_binary_1001001 = 2130838227;
			
			// aapt resource value: 0x7f0202d4
			public const int mdpi_0002_cellexplain_on = 2130838228;
			
			// aapt resource value: 0x7f0202d5
			public const int mdpi_0002_choice_off = 2130838229;
			
			// aapt resource value: 0x7f0202d6
			public const int mdpi_0002_close_off = 2130838230;
			
			// aapt resource value: 0x7f0202d7
			public const int mdpi_0002_dontask_off = 2130838231;
			
			// aapt resource value: 0x7f0202d8
			public const int mdpi_0002_gplay_in = 2130838232;
			
			// aapt resource value: 0x7f0202d9
			public const int mdpi_0002_img_16bitmode = 2130838233;
			
			// aapt resource value: 0x7f0202da
			public const int mdpi_0002_img_hex2 = 2130838234;
			
			// aapt resource value: 0x7f0202db
			public const int mdpi_0002_interact_ico_on = 2130838235;
			
			// aapt resource value: 0x7f0202dc
			public const int mdpi_0002_prog_bar_back = 2130838236;
			
			// aapt resource value: 0x7f0202dd
			public const int mdpi_0002_rem_ads_off = 2130838237;
			
			// aapt resource value: 0x7f0202de
			public const int mdpi_0002_setupprog_mark = 2130838238;
			
			// aapt resource value: 0x7f0202df
			public const int mdpi_0002_share_link = 2130838239;
			
			// aapt resource value: 0x7f0202e0
			public const int mdpi_0002_STEP2 = 2130838240;
			
			// aapt resource value: 0x7f0202e1
			public const int mdpi_0002_step3 = 2130838241;
			
			// aapt resource value: 0x7f0202e2
			public const int mdpi_0002_sys_ico_bck = 2130838242;
			
			// aapt resource value: 0x7f0202e3
			public const int mdpi_0002_unlock_off = 2130838243;
			
			// aapt resource value: 0x7f0202e4
			public const int mdpi_0003_binary_111 = 2130838244;
			
			// aapt resource value: 0x7f0202e5
			public const int mdpi_0003_cellexplain_off = 2130838245;
			
			// aapt resource value: 0x7f0202e6
			public const int mdpi_0003_decimal_ico = 2130838246;
			
			// aapt resource value: 0x7f0202e7
			public const int mdpi_0003_gplay_out = 2130838247;
			
			// aapt resource value: 0x7f0202e8
			public const int mdpi_0003_img_24bitmode = 2130838248;
			
			// aapt resource value: 0x7f0202e9
			public const int mdpi_0003_img_binary_a = 2130838249;
			
			// aapt resource value: 0x7f0202ea
			public const int mdpi_0003_img_qat = 2130838250;
			
			// aapt resource value: 0x7f0202eb
			public const int mdpi_0003_interact_ico_off = 2130838251;
			
			// aapt resource value: 0x7f0202ec
			public const int mdpi_0003_later_on = 2130838252;
			
			// aapt resource value: 0x7f0202ed
			public const int mdpi_0003_qat_select_off = 2130838253;
			
			// aapt resource value: 0x7f0202ee
			public const int mdpi_0003_score_ico = 2130838254;
			
			// aapt resource value: 0x7f0202ef
			public const int mdpi_0003_setupprog_bar = 2130838255;
			
			// aapt resource value: 0x7f0202f0
			public const int mdpi_0003_share_on = 2130838256;
			
			// aapt resource value: 0x7f0202f1
			public const int mdpi_0003_STEP1 = 2130838257;
			
			// aapt resource value: 0x7f0202f2
			public const int mdpi_0003_step2 = 2130838258;
			
			// aapt resource value: 0x7f0202f3
			public const int mdpi_0003_top10_on = 2130838259;
			
			// aapt resource value: 0x7f0202f4
			public const int mdpi_0003_unlock_enabled = 2130838260;
			
			// aapt resource value: 0x7f0202f5
			public const int mdpi_0004_arrow = 2130838261;
			
			// aapt resource value: 0x7f0202f6
			public const int mdpi_0004_binary_random = 2130838262;
			
			// aapt resource value: 0x7f0202f7
			public const int mdpi_0004_corner_upright = 2130838263;
			
			// aapt resource value: 0x7f0202f8
			public const int mdpi_0004_exp_cell_on = 2130838264;
			
			// aapt resource value: 0x7f0202f9
			public const int mdpi_0004_gc_in = 2130838265;
			
			// aapt resource value: 0x7f0202fa
			public const int mdpi_0004_img_32bitmode = 2130838266;
			
			// aapt resource value: 0x7f0202fb
			public const int mdpi_0004_img_binary_b = 2130838267;
			
			// aapt resource value: 0x7f0202fc
			public const int mdpi_0004_later_off = 2130838268;
			
			// aapt resource value: 0x7f0202fd
			public const int mdpi_0004_learn_ico_on = 2130838269;
			
			// aapt resource value: 0x7f0202fe
			public const int mdpi_0004_qat_select_on = 2130838270;
			
			// aapt resource value: 0x7f0202ff
			public const int mdpi_0004_setupprog_reference = 2130838271;
			
			// aapt resource value: 0x7f020300
			public const int mdpi_0004_share_off = 2130838272;
			
			// aapt resource value: 0x7f020301
			public const int mdpi_0004_STEP0 = 2130838273;
			
			// aapt resource value: 0x7f020302
			public const int mdpi_0004_step1 = 2130838274;
			
			// aapt resource value: 0x7f020303
			public const int mdpi_0004_top10_off = 2130838275;
			
			// aapt resource value: 0x7f020304
			public const int mdpi_0004_unlock_on = 2130838276;
			
			// aapt resource value: 0x7f020305
			public const int mdpi_0005_achievements_on = 2130838277;
			
			// aapt resource value: 0x7f020306
			public const int mdpi_0005_cell_error = 2130838278;
			
			// aapt resource value: 0x7f020307
			public const int mdpi_0005_corner_upleft = 2130838279;
			
			// aapt resource value: 0x7f020308
			public const int mdpi_0005_dodecahedron = 2130838280;
			
			// aapt resource value: 0x7f020309
			public const int mdpi_0005_exp_cell_off = 2130838281;
			
			// aapt resource value: 0x7f02030a
			public const int mdpi_0005_gc_out = 2130838282;
			
			// aapt resource value: 0x7f02030b
			public const int mdpi_0005_img_pure = 2130838283;
			
			// aapt resource value: 0x7f02030c
			public const int mdpi_0005_img_segments = 2130838284;
			
			// aapt resource value: 0x7f02030d
			public const int mdpi_0005_learn_ico_off = 2130838285;
			
			// aapt resource value: 0x7f02030e
			public const int mdpi_0005_qat_select_locked = 2130838286;
			
			// aapt resource value: 0x7f02030f
			public const int mdpi_0005_share_box = 2130838287;
			
			// aapt resource value: 0x7f020310
			public const int mdpi_0005_step0 = 2130838288;
			
			// aapt resource value: 0x7f020311
			public const int mdpi_0005_unlock_off = 2130838289;
			
			// aapt resource value: 0x7f020312
			public const int mdpi_0005_userplace_locked = 2130838290;
			
			// aapt resource value: 0x7f020313
			public const int mdpi_0006_achievements_off = 2130838291;
			
			// aapt resource value: 0x7f020314
			public const int mdpi_0006_cell_on = 2130838292;
			
			// aapt resource value: 0x7f020315
			public const int mdpi_0006_computer_zoom = 2130838293;
			
			// aapt resource value: 0x7f020316
			public const int mdpi_0006_corner_downleft = 2130838294;
			
			// aapt resource value: 0x7f020317
			public const int mdpi_0006_expsum = 2130838295;
			
			// aapt resource value: 0x7f020318
			public const int mdpi_0006_frame = 2130838296;
			
			// aapt resource value: 0x7f020319
			public const int mdpi_0006_freeplay_enabled = 2130838297;
			
			// aapt resource value: 0x7f02031a
			public const int mdpi_0006_hex_select_on = 2130838298;
			
			// aapt resource value: 0x7f02031b
			public const int mdpi_0006_img_assisted = 2130838299;
			
			// aapt resource value: 0x7f02031c
			public const int mdpi_0006_music_ico = 2130838300;
			
			// aapt resource value: 0x7f02031d
			public const int mdpi_0006_restart_on = 2130838301;
			
			// aapt resource value: 0x7f02031e
			public const int mdpi_0006_support_ico_on = 2130838302;
			
			// aapt resource value: 0x7f02031f
			public const int mdpi_0006_userplace_on = 2130838303;
			
			// aapt resource value: 0x7f020320
			public const int mdpi_0007_cell_off = 2130838304;
			
			// aapt resource value: 0x7f020321
			public const int mdpi_0007_computer_normal = 2130838305;
			
			// aapt resource value: 0x7f020322
			public const int mdpi_0007_corner_downright = 2130838306;
			
			// aapt resource value: 0x7f020323
			public const int mdpi_0007_exp_frame = 2130838307;
			
			// aapt resource value: 0x7f020324
			public const int mdpi_0007_freeplay_on = 2130838308;
			
			// aapt resource value: 0x7f020325
			public const int mdpi_0007_hex_select_off = 2130838309;
			
			// aapt resource value: 0x7f020326
			public const int mdpi_0007_img_winthegame_a = 2130838310;
			
			// aapt resource value: 0x7f020327
			public const int mdpi_0007_leaderboard_on = 2130838311;
			
			// aapt resource value: 0x7f020328
			public const int mdpi_0007_overlay_panel = 2130838312;
			
			// aapt resource value: 0x7f020329
			public const int mdpi_0007_restart_off = 2130838313;
			
			// aapt resource value: 0x7f02032a
			public const int mdpi_0007_sound_ico = 2130838314;
			
			// aapt resource value: 0x7f02032b
			public const int mdpi_0007_support_ico_off = 2130838315;
			
			// aapt resource value: 0x7f02032c
			public const int mdpi_0007_userplace_off = 2130838316;
			
			// aapt resource value: 0x7f02032d
			public const int mdpi_0008_circuit_zoom = 2130838317;
			
			// aapt resource value: 0x7f02032e
			public const int mdpi_0008_freeplay_off = 2130838318;
			
			// aapt resource value: 0x7f02032f
			public const int mdpi_0008_hex_select_locked = 2130838319;
			
			// aapt resource value: 0x7f020330
			public const int mdpi_0008_img_winthegame_b = 2130838320;
			
			// aapt resource value: 0x7f020331
			public const int mdpi_0008_leaderboard_off = 2130838321;
			
			// aapt resource value: 0x7f020332
			public const int mdpi_0008_mute_ico = 2130838322;
			
			// aapt resource value: 0x7f020333
			public const int mdpi_0008_optimize_ico = 2130838323;
			
			// aapt resource value: 0x7f020334
			public const int mdpi_0008_sum_win = 2130838324;
			
			// aapt resource value: 0x7f020335
			public const int mdpi_0008_upselling_ico_on = 2130838325;
			
			// aapt resource value: 0x7f020336
			public const int mdpi_0009_circuit_normal = 2130838326;
			
			// aapt resource value: 0x7f020337
			public const int mdpi_0009_done_on = 2130838327;
			
			// aapt resource value: 0x7f020338
			public const int mdpi_0009_img_shareandlearn_a = 2130838328;
			
			// aapt resource value: 0x7f020339
			public const int mdpi_0009_optimize_ico_locked = 2130838329;
			
			// aapt resource value: 0x7f02033a
			public const int mdpi_0009_prog_mark = 2130838330;
			
			// aapt resource value: 0x7f02033b
			public const int mdpi_0009_sum_default = 2130838331;
			
			// aapt resource value: 0x7f02033c
			public const int mdpi_0009_upselling_ico_off = 2130838332;
			
			// aapt resource value: 0x7f02033d
			public const int mdpi_0010_done_off = 2130838333;
			
			// aapt resource value: 0x7f02033e
			public const int mdpi_0010_leibniz_normal = 2130838334;
			
			// aapt resource value: 0x7f02033f
			public const int mdpi_0010_non_opt_ico = 2130838335;
			
			// aapt resource value: 0x7f020340
			public const int mdpi_0010_privacy_ico_on = 2130838336;
			
			// aapt resource value: 0x7f020341
			public const int mdpi_0010_prog_bar = 2130838337;
			
			// aapt resource value: 0x7f020342
			public const int mdpi_0011_earth = 2130838338;
			
			// aapt resource value: 0x7f020343
			public const int mdpi_0011_frame = 2130838339;
			
			// aapt resource value: 0x7f020344
			public const int mdpi_0011_non_opt_ico_locked = 2130838340;
			
			// aapt resource value: 0x7f020345
			public const int mdpi_0011_privacy_ico_off = 2130838341;
			
			// aapt resource value: 0x7f020346
			public const int mdpi_0011_prog_reference = 2130838342;
			
			// aapt resource value: 0x7f020347
			public const int mdpi_0011_purchase_panel = 2130838343;
			
			// aapt resource value: 0x7f020348
			public const int mdpi_0012_1 = 2130838344;
			
			// aapt resource value: 0x7f020349
			public const int mdpi_0012_bin_ico = 2130838345;
			
			// aapt resource value: 0x7f02034a
			public const int mdpi_0012_credits_ico_on = 2130838346;
			
			// aapt resource value: 0x7f02034b
			public const int mdpi_0012_prog_mastered = 2130838347;
			
			// aapt resource value: 0x7f02034c
			public const int mdpi_0012_step_position = 2130838348;
			
			// aapt resource value: 0x7f02034d
			public const int mdpi_0013_credits_ico_off = 2130838349;
			
			// aapt resource value: 0x7f02034e
			public const int mdpi_0013_hex_ico = 2130838350;
			
			// aapt resource value: 0x7f02034f
			public const int mdpi_0013_inp1_on = 2130838351;
			
			// aapt resource value: 0x7f020350
			public const int mdpi_0013_prog_normal = 2130838352;
			
			// aapt resource value: 0x7f020351
			public const int mdpi_0013_step_chain_1 = 2130838353;
			
			// aapt resource value: 0x7f020352
			public const int mdpi_0014_binary_on = 2130838354;
			
			// aapt resource value: 0x7f020353
			public const int mdpi_0014_inp1_off = 2130838355;
			
			// aapt resource value: 0x7f020354
			public const int mdpi_0014_link = 2130838356;
			
			// aapt resource value: 0x7f020355
			public const int mdpi_0014_prog_locked = 2130838357;
			
			// aapt resource value: 0x7f020356
			public const int mdpi_0014_step_chain_2 = 2130838358;
			
			// aapt resource value: 0x7f020357
			public const int mdpi_0015_2 = 2130838359;
			
			// aapt resource value: 0x7f020358
			public const int mdpi_0015_binary_off = 2130838360;
			
			// aapt resource value: 0x7f020359
			public const int mdpi_0015_frame = 2130838361;
			
			// aapt resource value: 0x7f02035a
			public const int mdpi_0015_step_chain_3 = 2130838362;
			
			// aapt resource value: 0x7f02035b
			public const int mdpi_0016_inp2_on = 2130838363;
			
			// aapt resource value: 0x7f02035c
			public const int mdpi_0016_oct_ico = 2130838364;
			
			// aapt resource value: 0x7f02035d
			public const int mdpi_0016_overlay_background = 2130838365;
			
			// aapt resource value: 0x7f02035e
			public const int mdpi_0016_step_chain_4 = 2130838366;
			
			// aapt resource value: 0x7f02035f
			public const int mdpi_0017_inp2_off = 2130838367;
			
			// aapt resource value: 0x7f020360
			public const int mdpi_0017_oct_on = 2130838368;
			
			// aapt resource value: 0x7f020361
			public const int mdpi_0017_step_chain_off = 2130838369;
			
			// aapt resource value: 0x7f020362
			public const int mdpi_0018_3 = 2130838370;
			
			// aapt resource value: 0x7f020363
			public const int mdpi_0018_forward_ico_on = 2130838371;
			
			// aapt resource value: 0x7f020364
			public const int mdpi_0018_oct_off = 2130838372;
			
			// aapt resource value: 0x7f020365
			public const int mdpi_0019_forward_ico_off = 2130838373;
			
			// aapt resource value: 0x7f020366
			public const int mdpi_0019_hex_on = 2130838374;
			
			// aapt resource value: 0x7f020367
			public const int mdpi_0019_inp3_on = 2130838375;
			
			// aapt resource value: 0x7f020368
			public const int mdpi_0020_hex_off = 2130838376;
			
			// aapt resource value: 0x7f020369
			public const int mdpi_0020_inp3_off = 2130838377;
			
			// aapt resource value: 0x7f02036a
			public const int mdpi_0020_return_ico_on = 2130838378;
			
			// aapt resource value: 0x7f02036b
			public const int mdpi_0021_4 = 2130838379;
			
			// aapt resource value: 0x7f02036c
			public const int mdpi_0021_return_ico_off = 2130838380;
			
			// aapt resource value: 0x7f02036d
			public const int mdpi_0022_infotap_ico = 2130838381;
			
			// aapt resource value: 0x7f02036e
			public const int mdpi_0022_inp4_on = 2130838382;
			
			// aapt resource value: 0x7f02036f
			public const int mdpi_0022_mode_selector = 2130838383;
			
			// aapt resource value: 0x7f020370
			public const int mdpi_0023_32bit_mode_on = 2130838384;
			
			// aapt resource value: 0x7f020371
			public const int mdpi_0023_infotap_on = 2130838385;
			
			// aapt resource value: 0x7f020372
			public const int mdpi_0023_inp4_off = 2130838386;
			
			// aapt resource value: 0x7f020373
			public const int mdpi_0024_32bit_mode_off = 2130838387;
			
			// aapt resource value: 0x7f020374
			public const int mdpi_0024_5 = 2130838388;
			
			// aapt resource value: 0x7f020375
			public const int mdpi_0024_infotap_off = 2130838389;
			
			// aapt resource value: 0x7f020376
			public const int mdpi_0025_32bit_mode_locked = 2130838390;
			
			// aapt resource value: 0x7f020377
			public const int mdpi_0025_inp5_on = 2130838391;
			
			// aapt resource value: 0x7f020378
			public const int mdpi_0025_pause_ico = 2130838392;
			
			// aapt resource value: 0x7f020379
			public const int mdpi_0026_24bit_mode_on = 2130838393;
			
			// aapt resource value: 0x7f02037a
			public const int mdpi_0026_inp5_off = 2130838394;
			
			// aapt resource value: 0x7f02037b
			public const int mdpi_0026_play_ico = 2130838395;
			
			// aapt resource value: 0x7f02037c
			public const int mdpi_0027_24bit_mode_off = 2130838396;
			
			// aapt resource value: 0x7f02037d
			public const int mdpi_0027_6 = 2130838397;
			
			// aapt resource value: 0x7f02037e
			public const int mdpi_0027_play_on = 2130838398;
			
			// aapt resource value: 0x7f02037f
			public const int mdpi_0028_24bit_mode_locked = 2130838399;
			
			// aapt resource value: 0x7f020380
			public const int mdpi_0028_inp6_on = 2130838400;
			
			// aapt resource value: 0x7f020381
			public const int mdpi_0028_play_off = 2130838401;
			
			// aapt resource value: 0x7f020382
			public const int mdpi_0029_16bit_mode_on = 2130838402;
			
			// aapt resource value: 0x7f020383
			public const int mdpi_0029_inp6_off = 2130838403;
			
			// aapt resource value: 0x7f020384
			public const int mdpi_0030_16bit_mode_off = 2130838404;
			
			// aapt resource value: 0x7f020385
			public const int mdpi_0030_7 = 2130838405;
			
			// aapt resource value: 0x7f020386
			public const int mdpi_0031_16bit_mode_locked = 2130838406;
			
			// aapt resource value: 0x7f020387
			public const int mdpi_0031_inp7_on = 2130838407;
			
			// aapt resource value: 0x7f020388
			public const int mdpi_0032_12bit_mode_on = 2130838408;
			
			// aapt resource value: 0x7f020389
			public const int mdpi_0032_inp7_off = 2130838409;
			
			// aapt resource value: 0x7f02038a
			public const int mdpi_0033_12bit_mode_off = 2130838410;
			
			// aapt resource value: 0x7f02038b
			public const int mdpi_0033_8 = 2130838411;
			
			// aapt resource value: 0x7f02038c
			public const int mdpi_0034_12bit_mode_locked = 2130838412;
			
			// aapt resource value: 0x7f02038d
			public const int mdpi_0034_inp8_on = 2130838413;
			
			// aapt resource value: 0x7f02038e
			public const int mdpi_0035_8bit_mode_on = 2130838414;
			
			// aapt resource value: 0x7f02038f
			public const int mdpi_0035_inp8_off = 2130838415;
			
			// aapt resource value: 0x7f020390
			public const int mdpi_0036_8bit_mode_off = 2130838416;
			
			// aapt resource value: 0x7f020391
			public const int mdpi_0036_9 = 2130838417;
			
			// aapt resource value: 0x7f020392
			public const int mdpi_0037_inp9_on = 2130838418;
			
			// aapt resource value: 0x7f020393
			public const int mdpi_0037_mode_bar = 2130838419;
			
			// aapt resource value: 0x7f020394
			public const int mdpi_0038_assisted_on = 2130838420;
			
			// aapt resource value: 0x7f020395
			public const int mdpi_0038_inp9_off = 2130838421;
			
			// aapt resource value: 0x7f020396
			public const int mdpi_0039_assisted_off = 2130838422;
			
			// aapt resource value: 0x7f020397
			public const int mdpi_0039_c = 2130838423;
			
			// aapt resource value: 0x7f020398
			public const int mdpi_0040_inpc_on = 2130838424;
			
			// aapt resource value: 0x7f020399
			public const int mdpi_0040_pure_on = 2130838425;
			
			// aapt resource value: 0x7f02039a
			public const int mdpi_0041_inpc_off = 2130838426;
			
			// aapt resource value: 0x7f02039b
			public const int mdpi_0041_pure_off = 2130838427;
			
			// aapt resource value: 0x7f02039c
			public const int mdpi_0042_0 = 2130838428;
			
			// aapt resource value: 0x7f02039d
			public const int mdpi_0042_insane_on = 2130838429;
			
			// aapt resource value: 0x7f02039e
			public const int mdpi_0043_inp0_on = 2130838430;
			
			// aapt resource value: 0x7f02039f
			public const int mdpi_0043_insane_off = 2130838431;
			
			// aapt resource value: 0x7f0203a0
			public const int mdpi_0044_inp0_off = 2130838432;
			
			// aapt resource value: 0x7f0203a1
			public const int mdpi_0044_start_on = 2130838433;
			
			// aapt resource value: 0x7f0203a2
			public const int mdpi_0045_enter = 2130838434;
			
			// aapt resource value: 0x7f0203a3
			public const int mdpi_0045_start_off = 2130838435;
			
			// aapt resource value: 0x7f0203a4
			public const int mdpi_0046_background_setup = 2130838436;
			
			// aapt resource value: 0x7f0203a5
			public const int mdpi_0046_inpenter_on = 2130838437;
			
			// aapt resource value: 0x7f0203a6
			public const int mdpi_0047_inpenter_off = 2130838438;
			
			// aapt resource value: 0x7f0203a7
			public const int mdpi_0047_oct_locked = 2130838439;
			
			// aapt resource value: 0x7f0203a8
			public const int mdpi_0048_check_on = 2130838440;
			
			// aapt resource value: 0x7f0203a9
			public const int mdpi_0048_hex_locked = 2130838441;
			
			// aapt resource value: 0x7f0203aa
			public const int mdpi_0049_check_off = 2130838442;
			
			// aapt resource value: 0x7f0203ab
			public const int mdpi_0049_insane_locked = 2130838443;
			
			// aapt resource value: 0x7f0203ac
			public const int mdpi_0050_background_game = 2130838444;
			
			// aapt resource value: 0x7f0203ad
			public const int mdpi_0050_oct_ico_locked = 2130838445;
			
			// aapt resource value: 0x7f0203ae
			public const int mdpi_0051_hex_ico_locked = 2130838446;
			
			// aapt resource value: 0x7f0203af
			public const int mdpi_01_mute_ico = 2130838447;
			
			// aapt resource value: 0x7f0203b0
			public const int mdpi_02_sound_ico = 2130838448;
			
			// aapt resource value: 0x7f0203b1
			public const int mdpi_03_music_ico = 2130838449;
			
			// aapt resource value: 0x7f0203b2
			public const int mdpi__0000_inapp_on = 2130838450;
			
			// aapt resource value: 0x7f0203b3
			public const int mdpi__0001_inapp_off = 2130838451;
			
			// aapt resource value: 0x7f0203b4
			public const int mdpibc_icon = 2130838452;
			
			// aapt resource value: 0x7f0203b5
			public const int mdpicorners = 2130838453;
			
			// aapt resource value: 0x7f0203b6
			public const int mr_ic_audio_vol = 2130838454;
			
			// aapt resource value: 0x7f0203b7
			public const int mr_ic_media_route_connecting_holo_dark = 2130838455;
			
			// aapt resource value: 0x7f0203b8
			public const int mr_ic_media_route_connecting_holo_light = 2130838456;
			
			// aapt resource value: 0x7f0203b9
			public const int mr_ic_media_route_disabled_holo_dark = 2130838457;
			
			// aapt resource value: 0x7f0203ba
			public const int mr_ic_media_route_disabled_holo_light = 2130838458;
			
			// aapt resource value: 0x7f0203bb
			public const int mr_ic_media_route_holo_dark = 2130838459;
			
			// aapt resource value: 0x7f0203bc
			public const int mr_ic_media_route_holo_light = 2130838460;
			
			// aapt resource value: 0x7f0203bd
			public const int mr_ic_media_route_off_holo_dark = 2130838461;
			
			// aapt resource value: 0x7f0203be
			public const int mr_ic_media_route_off_holo_light = 2130838462;
			
			// aapt resource value: 0x7f0203bf
			public const int mr_ic_media_route_on_0_holo_dark = 2130838463;
			
			// aapt resource value: 0x7f0203c0
			public const int mr_ic_media_route_on_0_holo_light = 2130838464;
			
			// aapt resource value: 0x7f0203c1
			public const int mr_ic_media_route_on_1_holo_dark = 2130838465;
			
			// aapt resource value: 0x7f0203c2
			public const int mr_ic_media_route_on_1_holo_light = 2130838466;
			
			// aapt resource value: 0x7f0203c3
			public const int mr_ic_media_route_on_2_holo_dark = 2130838467;
			
			// aapt resource value: 0x7f0203c4
			public const int mr_ic_media_route_on_2_holo_light = 2130838468;
			
			// aapt resource value: 0x7f0203c5
			public const int mr_ic_media_route_on_holo_dark = 2130838469;
			
			// aapt resource value: 0x7f0203c6
			public const int mr_ic_media_route_on_holo_light = 2130838470;
			
			// aapt resource value: 0x7f0203c7
			public const int notification_icon = 2130838471;
			
			// aapt resource value: 0x7f0203c8
			public const int oct_icon = 2130838472;
			
			// aapt resource value: 0x7f0203c9
			public const int powered_by_google_dark = 2130838473;
			
			// aapt resource value: 0x7f0203ca
			public const int powered_by_google_light = 2130838474;
			
			// aapt resource value: 0x7f0203cb
			public const int purchase_ads = 2130838475;
			
			// aapt resource value: 0x7f0203cc
			public const int purchase_done = 2130838476;
			
			// aapt resource value: 0x7f0203cd
			public const int purchase_freeplay = 2130838477;
			
			// aapt resource value: 0x7f0203ce
			public const int purchase_hex = 2130838478;
			
			// aapt resource value: 0x7f0203cf
			public const int purchase_icon = 2130838479;
			
			// aapt resource value: 0x7f0203d0
			public const int purchase_numerical_systems = 2130838480;
			
			// aapt resource value: 0x7f0203d1
			public const int qat_icon = 2130838481;
			
			// aapt resource value: 0x7f0203d2
			public const int radio_bottom_left = 2130838482;
			
			// aapt resource value: 0x7f0203d3
			public const int radio_bottom_middle = 2130838483;
			
			// aapt resource value: 0x7f0203d4
			public const int radio_bottom_right = 2130838484;
			
			// aapt resource value: 0x7f0203d5
			public const int radio_top_left = 2130838485;
			
			// aapt resource value: 0x7f0203d6
			public const int radio_top_middle = 2130838486;
			
			// aapt resource value: 0x7f0203d7
			public const int radio_top_right = 2130838487;
			
			// aapt resource value: 0x7f0203d8
			public const int rate_us_button_left = 2130838488;
			
			// aapt resource value: 0x7f0203d9
			public const int rate_us_button_right = 2130838489;
			
			// aapt resource value: 0x7f0203da
			public const int result_background = 2130838490;
			
			// aapt resource value: 0x7f0203db
			public const int result_line = 2130838491;
			
			// aapt resource value: 0x7f0203dc
			public const int share_button = 2130838492;
			
			// aapt resource value: 0x7f0203dd
			public const int sign_in_button = 2130838493;
			
			// aapt resource value: 0x7f0203de
			public const int splash_forward = 2130838494;
			
			// aapt resource value: 0x7f0203df
			public const int start = 2130838495;
			
			// aapt resource value: 0x7f0203e0
			public const int tutorial_open = 2130838496;
			
			// aapt resource value: 0x7f0203e1
			public const int tutorial_steps = 2130838497;
			
			// aapt resource value: 0x7f0203e2
			public const int xhdpi_0000_32hexmaster_img = 2130838498;
			
			// aapt resource value: 0x7f0203e3
			public const int xhdpi_0000_back_ico_on = 2130838499;
			
			// aapt resource value: 0x7f0203e4
			public const int xhdpi_0000_choice_locked = 2130838500;
			
			// aapt resource value: 0x7f0203e5
			public const int xhdpi_0000_close_on = 2130838501;
			
			// aapt resource value: 0x7f0203e6
			public const int xhdpi_0000_exp_cell_on = 2130838502;
			
			// aapt resource value: 0x7f0203e7
			public const int xhdpi_0000_explain_on = 2130838503;
			
			// aapt resource value: 0x7f0203e8
			public const int xhdpi_0000_img_back = 2130838504;
			
			// aapt resource value: 0x7f0203e9
			public const int xhdpi_0000_img_hex = 2130838505;
			
			// aapt resource value: 0x7f0203ea
			public const int xhdpi_0000_img_pure2 = 2130838506;
			
			// aapt resource value: 0x7f0203eb
			public const int xhdpi_0000_img_shareandlearn_a = 2130838507;
			
			// aapt resource value: 0x7f0203ec
			public const int xhdpi_0000_infotap_on = 2130838508;
			
			// aapt resource value: 0x7f0203ed
			public const int xhdpi_0000_leaderboard_locked = 2130838509;
			
			// aapt resource value: 0x7f0203ee
			public const int xhdpi_0000_login_on = 2130838510;
			
			// aapt resource value: 0x7f0203ef
			public const int xhdpi_0000_menu_off = 2130838511;
			
			// aapt resource value: 0x7f0203f0
			public const int xhdpi_0000_pause_ico = 2130838512;
			
			// aapt resource value: 0x7f0203f1
			public const int xhdpi_0000_prog_mark = 2130838513;
			
			// aapt resource value: 0x7f0203f2
			public const int xhdpi_0000_qat_ico = 2130838514;
			
			// aapt resource value: 0x7f0203f3
			public const int xhdpi_0000_qatexp_cell_on = 2130838515;
			
			// aapt resource value: 0x7f0203f4
			public const int xhdpi_0000_rem_ads_enabled = 2130838516;
			
			// aapt resource value: 0x7f0203f5
			public const int xhdpi_0000_stars = 2130838517;
			
			// aapt resource value: 0x7f0203f6
			public const int xhdpi_0000_STEP4 = 2130838518;
			
			// aapt resource value: 0x7f0203f7
			public const int xhdpi_0000_step5 = 2130838519;
			
			// aapt resource value: 0x7f0203f8
			public const int xhdpi_0000_sys1_mark = 2130838520;
			
			// aapt resource value: 0x7f0203f9
			public const int xhdpi_0000_tab_active = 2130838521;
			
			// aapt resource value: 0x7f0203fa
			public const int xhdpi_0000_tutorial_ico = 2130838522;
			
			// aapt resource value: 0x7f0203fb
			public const int xhdpi_0000_tutorial_on = 2130838523;
			
			// aapt resource value: 0x7f0203fc
			public const int xhdpi_0000_unlock_enabled = 2130838524;
			
			// aapt resource value: 0x7f0203fd
			public const int xhdpi_0001_back_ico_off = 2130838525;
			
			// aapt resource value: 0x7f0203fe
			public const int xhdpi_0001_bin_select_on = 2130838526;
			
			// aapt resource value: 0x7f0203ff
			public const int xhdpi_0001_choice_on = 2130838527;
			
			// aapt resource value: 0x7f020400
			public const int xhdpi_0001_close_off = 2130838528;
			
			// aapt resource value: 0x7f020401
			public const int xhdpi_0001_close_on = 2130838529;
			
			// aapt resource value: 0x7f020402
			public const int xhdpi_0001_dontask_on = 2130838530;
			
			// aapt resource value: 0x7f020403
			public const int xhdpi_0001_explain_off = 2130838531;
			
			// aapt resource value: 0x7f020404
			public const int xhdpi_0001_glow = 2130838532;
			
			// aapt resource value: 0x7f020405
			public const int xhdpi_0001_img_12bitmode = 2130838533;
			
			// aapt resource value: 0x7f020406
			public const int xhdpi_0001_img_insane = 2130838534;
			
			// aapt resource value: 0x7f020407
			public const int xhdpi_0001_infotap_off = 2130838535;
			
			// aapt resource value: 0x7f020408
			public const int xhdpi_0001_login_off = 2130838536;
			
			// aapt resource value: 0x7f020409
			public const int xhdpi_0001_menu_on = 2130838537;
			
			// aapt resource value: 0x7f02040a
			public const int xhdpi_0001_play_ico = 2130838538;
			
			// aapt resource value: 0x7f02040b
			public const int xhdpi_0001_prog_bar_active = 2130838539;
			
			// aapt resource value: 0x7f02040c
			public const int xhdpi_0001_qat_ico_locked = 2130838540;
			
			// aapt resource value: 0x7f02040d
			public const int xhdpi_0001_rem_ads_on = 2130838541;
			
			// aapt resource value: 0x7f02040e
			public const int xhdpi_0001_STEP3 = 2130838542;
			
			// aapt resource value: 0x7f02040f
			public const int xhdpi_0001_step4 = 2130838543;
			
			// aapt resource value: 0x7f020410
			public const int xhdpi_0001_tutorial_off = 2130838544;
			
			// aapt resource value: 0x7f020411
			public const int xhdpi_0001_unlock_on = 2130838545;
			
			// aapt resource value: 0x7f020412
			public const int xhdpi_0002_bin_select_off = 2130838546;
			
			// aapt resource value: 0x7f020413
			public const int xhdpi_0002_binary_1001001 = 2130838547;
			
			// aapt resource value: 0x7f020414
			public const int xhdpi_0002_cellexplain_on = 2130838548;
			
			// aapt resource value: 0x7f020415
			public const int xhdpi_0002_choice_off = 2130838549;
			
			// aapt resource value: 0x7f020416
			public const int xhdpi_0002_close_off = 2130838550;
			
			// aapt resource value: 0x7f020417
			public const int xhdpi_0002_dontask_off = 2130838551;
			
			// aapt resource value: 0x7f020418
			public const int xhdpi_0002_gplay_in = 2130838552;
			
			// aapt resource value: 0x7f020419
			public const int xhdpi_0002_img_16bitmode = 2130838553;
			
			// aapt resource value: 0x7f02041a
			public const int xhdpi_0002_img_hex2 = 2130838554;
			
			// aapt resource value: 0x7f02041b
			public const int xhdpi_0002_interact_ico_on = 2130838555;
			
			// aapt resource value: 0x7f02041c
			public const int xhdpi_0002_prog_bar_back = 2130838556;
			
			// aapt resource value: 0x7f02041d
			public const int xhdpi_0002_rem_ads_off = 2130838557;
			
			// aapt resource value: 0x7f02041e
			public const int xhdpi_0002_setupprog_mark = 2130838558;
			
			// aapt resource value: 0x7f02041f
			public const int xhdpi_0002_share_link = 2130838559;
			
			// aapt resource value: 0x7f020420
			public const int xhdpi_0002_STEP2 = 2130838560;
			
			// aapt resource value: 0x7f020421
			public const int xhdpi_0002_step3 = 2130838561;
			
			// aapt resource value: 0x7f020422
			public const int xhdpi_0002_sys_ico_bck = 2130838562;
			
			// aapt resource value: 0x7f020423
			public const int xhdpi_0002_unlock_off = 2130838563;
			
			// aapt resource value: 0x7f020424
			public const int xhdpi_0003_binary_111 = 2130838564;
			
			// aapt resource value: 0x7f020425
			public const int xhdpi_0003_cellexplain_off = 2130838565;
			
			// aapt resource value: 0x7f020426
			public const int xhdpi_0003_decimal_ico = 2130838566;
			
			// aapt resource value: 0x7f020427
			public const int xhdpi_0003_gplay_out = 2130838567;
			
			// aapt resource value: 0x7f020428
			public const int xhdpi_0003_img_24bitmode = 2130838568;
			
			// aapt resource value: 0x7f020429
			public const int xhdpi_0003_img_binary_a = 2130838569;
			
			// aapt resource value: 0x7f02042a
			public const int xhdpi_0003_img_qat = 2130838570;
			
			// aapt resource value: 0x7f02042b
			public const int xhdpi_0003_interact_ico_off = 2130838571;
			
			// aapt resource value: 0x7f02042c
			public const int xhdpi_0003_later_on = 2130838572;
			
			// aapt resource value: 0x7f02042d
			public const int xhdpi_0003_qat_select_off = 2130838573;
			
			// aapt resource value: 0x7f02042e
			public const int xhdpi_0003_score_ico = 2130838574;
			
			// aapt resource value: 0x7f02042f
			public const int xhdpi_0003_setupprog_bar = 2130838575;
			
			// aapt resource value: 0x7f020430
			public const int xhdpi_0003_share_on = 2130838576;
			
			// aapt resource value: 0x7f020431
			public const int xhdpi_0003_STEP1 = 2130838577;
			
			// aapt resource value: 0x7f020432
			public const int xhdpi_0003_step2 = 2130838578;
			
			// aapt resource value: 0x7f020433
			public const int xhdpi_0003_top10_on = 2130838579;
			
			// aapt resource value: 0x7f020434
			public const int xhdpi_0003_unlock_enabled = 2130838580;
			
			// aapt resource value: 0x7f020435
			public const int xhdpi_0004_arrow = 2130838581;
			
			// aapt resource value: 0x7f020436
			public const int xhdpi_0004_binary_random = 2130838582;
			
			// aapt resource value: 0x7f020437
			public const int xhdpi_0004_corner_upright = 2130838583;
			
			// aapt resource value: 0x7f020438
			public const int xhdpi_0004_exp_cell_on = 2130838584;
			
			// aapt resource value: 0x7f020439
			public const int xhdpi_0004_gc_in = 2130838585;
			
			// aapt resource value: 0x7f02043a
			public const int xhdpi_0004_img_32bitmode = 2130838586;
			
			// aapt resource value: 0x7f02043b
			public const int xhdpi_0004_img_binary_b = 2130838587;
			
			// aapt resource value: 0x7f02043c
			public const int xhdpi_0004_later_off = 2130838588;
			
			// aapt resource value: 0x7f02043d
			public const int xhdpi_0004_learn_ico_on = 2130838589;
			
			// aapt resource value: 0x7f02043e
			public const int xhdpi_0004_qat_select_on = 2130838590;
			
			// aapt resource value: 0x7f02043f
			public const int xhdpi_0004_setupprog_reference = 2130838591;
			
			// aapt resource value: 0x7f020440
			public const int xhdpi_0004_share_off = 2130838592;
			
			// aapt resource value: 0x7f020441
			public const int xhdpi_0004_STEP0 = 2130838593;
			
			// aapt resource value: 0x7f020442
			public const int xhdpi_0004_step1 = 2130838594;
			
			// aapt resource value: 0x7f020443
			public const int xhdpi_0004_top10_off = 2130838595;
			
			// aapt resource value: 0x7f020444
			public const int xhdpi_0004_unlock_on = 2130838596;
			
			// aapt resource value: 0x7f020445
			public const int xhdpi_0005_achievements_on = 2130838597;
			
			// aapt resource value: 0x7f020446
			public const int xhdpi_0005_cell_error = 2130838598;
			
			// aapt resource value: 0x7f020447
			public const int xhdpi_0005_corner_upleft = 2130838599;
			
			// aapt resource value: 0x7f020448
			public const int xhdpi_0005_dodecahedron = 2130838600;
			
			// aapt resource value: 0x7f020449
			public const int xhdpi_0005_exp_cell_off = 2130838601;
			
			// aapt resource value: 0x7f02044a
			public const int xhdpi_0005_gc_out = 2130838602;
			
			// aapt resource value: 0x7f02044b
			public const int xhdpi_0005_img_pure = 2130838603;
			
			// aapt resource value: 0x7f02044c
			public const int xhdpi_0005_img_segments = 2130838604;
			
			// aapt resource value: 0x7f02044d
			public const int xhdpi_0005_learn_ico_off = 2130838605;
			
			// aapt resource value: 0x7f02044e
			public const int xhdpi_0005_qat_select_locked = 2130838606;
			
			// aapt resource value: 0x7f02044f
			public const int xhdpi_0005_share_box = 2130838607;
			
			// aapt resource value: 0x7f020450
			public const int xhdpi_0005_step0 = 2130838608;
			
			// aapt resource value: 0x7f020451
			public const int xhdpi_0005_unlock_off = 2130838609;
			
			// aapt resource value: 0x7f020452
			public const int xhdpi_0005_userplace_locked = 2130838610;
			
			// aapt resource value: 0x7f020453
			public const int xhdpi_0006_achievements_off = 2130838611;
			
			// aapt resource value: 0x7f020454
			public const int xhdpi_0006_cell_on = 2130838612;
			
			// aapt resource value: 0x7f020455
			public const int xhdpi_0006_computer_zoom = 2130838613;
			
			// aapt resource value: 0x7f020456
			public const int xhdpi_0006_corner_downleft = 2130838614;
			
			// aapt resource value: 0x7f020457
			public const int xhdpi_0006_expsum = 2130838615;
			
			// aapt resource value: 0x7f020458
			public const int xhdpi_0006_frame = 2130838616;
			
			// aapt resource value: 0x7f020459
			public const int xhdpi_0006_freeplay_enabled = 2130838617;
			
			// aapt resource value: 0x7f02045a
			public const int xhdpi_0006_hex_select_on = 2130838618;
			
			// aapt resource value: 0x7f02045b
			public const int xhdpi_0006_img_assisted = 2130838619;
			
			// aapt resource value: 0x7f02045c
			public const int xhdpi_0006_music_ico = 2130838620;
			
			// aapt resource value: 0x7f02045d
			public const int xhdpi_0006_restart_on = 2130838621;
			
			// aapt resource value: 0x7f02045e
			public const int xhdpi_0006_support_ico_on = 2130838622;
			
			// aapt resource value: 0x7f02045f
			public const int xhdpi_0006_userplace_on = 2130838623;
			
			// aapt resource value: 0x7f020460
			public const int xhdpi_0007_cell_off = 2130838624;
			
			// aapt resource value: 0x7f020461
			public const int xhdpi_0007_computer_normal = 2130838625;
			
			// aapt resource value: 0x7f020462
			public const int xhdpi_0007_corner_downright = 2130838626;
			
			// aapt resource value: 0x7f020463
			public const int xhdpi_0007_exp_frame = 2130838627;
			
			// aapt resource value: 0x7f020464
			public const int xhdpi_0007_freeplay_on = 2130838628;
			
			// aapt resource value: 0x7f020465
			public const int xhdpi_0007_hex_select_off = 2130838629;
			
			// aapt resource value: 0x7f020466
			public const int xhdpi_0007_img_winthegame_a = 2130838630;
			
			// aapt resource value: 0x7f020467
			public const int xhdpi_0007_leaderboard_on = 2130838631;
			
			// aapt resource value: 0x7f020468
			public const int xhdpi_0007_overlay_panel = 2130838632;
			
			// aapt resource value: 0x7f020469
			public const int xhdpi_0007_restart_off = 2130838633;
			
			// aapt resource value: 0x7f02046a
			public const int xhdpi_0007_sound_ico = 2130838634;
			
			// aapt resource value: 0x7f02046b
			public const int xhdpi_0007_support_ico_off = 2130838635;
			
			// aapt resource value: 0x7f02046c
			public const int xhdpi_0007_userplace_off = 2130838636;
			
			// aapt resource value: 0x7f02046d
			public const int xhdpi_0008_circuit_zoom = 2130838637;
			
			// aapt resource value: 0x7f02046e
			public const int xhdpi_0008_freeplay_off = 2130838638;
			
			// aapt resource value: 0x7f02046f
			public const int xhdpi_0008_hex_select_locked = 2130838639;
			
			// aapt resource value: 0x7f020470
			public const int xhdpi_0008_img_winthegame_b = 2130838640;
			
			// aapt resource value: 0x7f020471
			public const int xhdpi_0008_leaderboard_off = 2130838641;
			
			// aapt resource value: 0x7f020472
			public const int xhdpi_0008_mute_ico = 2130838642;
			
			// aapt resource value: 0x7f020473
			public const int xhdpi_0008_optimize_ico = 2130838643;
			
			// aapt resource value: 0x7f020474
			public const int xhdpi_0008_sum_win = 2130838644;
			
			// aapt resource value: 0x7f020475
			public const int xhdpi_0008_upselling_ico_on = 2130838645;
			
			// aapt resource value: 0x7f020476
			public const int xhdpi_0009_circuit_normal = 2130838646;
			
			// aapt resource value: 0x7f020477
			public const int xhdpi_0009_done_on = 2130838647;
			
			// aapt resource value: 0x7f020478
			public const int xhdpi_0009_img_shareandlearn_a = 2130838648;
			
			// aapt resource value: 0x7f020479
			public const int xhdpi_0009_optimize_ico_locked = 2130838649;
			
			// aapt resource value: 0x7f02047a
			public const int xhdpi_0009_prog_mark = 2130838650;
			
			// aapt resource value: 0x7f02047b
			public const int xhdpi_0009_sum_default = 2130838651;
			
			// aapt resource value: 0x7f02047c
			public const int xhdpi_0009_upselling_ico_off = 2130838652;
			
			// aapt resource value: 0x7f02047d
			public const int xhdpi_0010_done_off = 2130838653;
			
			// aapt resource value: 0x7f02047e
			public const int xhdpi_0010_leibniz_normal = 2130838654;
			
			// aapt resource value: 0x7f02047f
			public const int xhdpi_0010_non_opt_ico = 2130838655;
			
			// aapt resource value: 0x7f020480
			public const int xhdpi_0010_privacy_ico_on = 2130838656;
			
			// aapt resource value: 0x7f020481
			public const int xhdpi_0010_prog_bar = 2130838657;
			
			// aapt resource value: 0x7f020482
			public const int xhdpi_0011_earth = 2130838658;
			
			// aapt resource value: 0x7f020483
			public const int xhdpi_0011_frame = 2130838659;
			
			// aapt resource value: 0x7f020484
			public const int xhdpi_0011_non_opt_ico_locked = 2130838660;
			
			// aapt resource value: 0x7f020485
			public const int xhdpi_0011_privacy_ico_off = 2130838661;
			
			// aapt resource value: 0x7f020486
			public const int xhdpi_0011_prog_reference = 2130838662;
			
			// aapt resource value: 0x7f020487
			public const int xhdpi_0011_purchase_panel = 2130838663;
			
			// aapt resource value: 0x7f020488
			public const int xhdpi_0012_1 = 2130838664;
			
			// aapt resource value: 0x7f020489
			public const int xhdpi_0012_bin_ico = 2130838665;
			
			// aapt resource value: 0x7f02048a
			public const int xhdpi_0012_credits_ico_on = 2130838666;
			
			// aapt resource value: 0x7f02048b
			public const int xhdpi_0012_prog_mastered = 2130838667;
			
			// aapt resource value: 0x7f02048c
			public const int xhdpi_0012_step_position = 2130838668;
			
			// aapt resource value: 0x7f02048d
			public const int xhdpi_0013_credits_ico_off = 2130838669;
			
			// aapt resource value: 0x7f02048e
			public const int xhdpi_0013_hex_ico = 2130838670;
			
			// aapt resource value: 0x7f02048f
			public const int xhdpi_0013_inp1_on = 2130838671;
			
			// aapt resource value: 0x7f020490
			public const int xhdpi_0013_prog_normal = 2130838672;
			
			// aapt resource value: 0x7f020491
			public const int xhdpi_0013_step_chain_1 = 2130838673;
			
			// aapt resource value: 0x7f020492
			public const int xhdpi_0014_binary_on = 2130838674;
			
			// aapt resource value: 0x7f020493
			public const int xhdpi_0014_inp1_off = 2130838675;
			
			// aapt resource value: 0x7f020494
			public const int xhdpi_0014_link = 2130838676;
			
			// aapt resource value: 0x7f020495
			public const int xhdpi_0014_prog_locked = 2130838677;
			
			// aapt resource value: 0x7f020496
			public const int xhdpi_0014_step_chain_2 = 2130838678;
			
			// aapt resource value: 0x7f020497
			public const int xhdpi_0015_2 = 2130838679;
			
			// aapt resource value: 0x7f020498
			public const int xhdpi_0015_binary_off = 2130838680;
			
			// aapt resource value: 0x7f020499
			public const int xhdpi_0015_frame = 2130838681;
			
			// aapt resource value: 0x7f02049a
			public const int xhdpi_0015_step_chain_3 = 2130838682;
			
			// aapt resource value: 0x7f02049b
			public const int xhdpi_0016_inp2_on = 2130838683;
			
			// aapt resource value: 0x7f02049c
			public const int xhdpi_0016_oct_ico = 2130838684;
			
			// aapt resource value: 0x7f02049d
			public const int xhdpi_0016_overlay_background = 2130838685;
			
			// aapt resource value: 0x7f02049e
			public const int xhdpi_0016_step_chain_4 = 2130838686;
			
			// aapt resource value: 0x7f02049f
			public const int xhdpi_0017_inp2_off = 2130838687;
			
			// aapt resource value: 0x7f0204a0
			public const int xhdpi_0017_oct_on = 2130838688;
			
			// aapt resource value: 0x7f0204a1
			public const int xhdpi_0017_step_chain_off = 2130838689;
			
			// aapt resource value: 0x7f0204a2
			public const int xhdpi_0018_3 = 2130838690;
			
			// aapt resource value: 0x7f0204a3
			public const int xhdpi_0018_forward_ico_on = 2130838691;
			
			// aapt resource value: 0x7f0204a4
			public const int xhdpi_0018_oct_off = 2130838692;
			
			// aapt resource value: 0x7f0204a5
			public const int xhdpi_0019_forward_ico_off = 2130838693;
			
			// aapt resource value: 0x7f0204a6
			public const int xhdpi_0019_hex_on = 2130838694;
			
			// aapt resource value: 0x7f0204a7
			public const int xhdpi_0019_inp3_on = 2130838695;
			
			// aapt resource value: 0x7f0204a8
			public const int xhdpi_0020_hex_off = 2130838696;
			
			// aapt resource value: 0x7f0204a9
			public const int xhdpi_0020_inp3_off = 2130838697;
			
			// aapt resource value: 0x7f0204aa
			public const int xhdpi_0020_return_ico_on = 2130838698;
			
			// aapt resource value: 0x7f0204ab
			public const int xhdpi_0021_4 = 2130838699;
			
			// aapt resource value: 0x7f0204ac
			public const int xhdpi_0021_return_ico_off = 2130838700;
			
			// aapt resource value: 0x7f0204ad
			public const int xhdpi_0022_infotap_ico = 2130838701;
			
			// aapt resource value: 0x7f0204ae
			public const int xhdpi_0022_inp4_on = 2130838702;
			
			// aapt resource value: 0x7f0204af
			public const int xhdpi_0022_mode_selector = 2130838703;
			
			// aapt resource value: 0x7f0204b0
			public const int xhdpi_0023_32bit_mode_on = 2130838704;
			
			// aapt resource value: 0x7f0204b1
			public const int xhdpi_0023_infotap_on = 2130838705;
			
			// aapt resource value: 0x7f0204b2
			public const int xhdpi_0023_inp4_off = 2130838706;
			
			// aapt resource value: 0x7f0204b3
			public const int xhdpi_0024_32bit_mode_off = 2130838707;
			
			// aapt resource value: 0x7f0204b4
			public const int xhdpi_0024_5 = 2130838708;
			
			// aapt resource value: 0x7f0204b5
			public const int xhdpi_0024_infotap_off = 2130838709;
			
			// aapt resource value: 0x7f0204b6
			public const int xhdpi_0025_32bit_mode_locked = 2130838710;
			
			// aapt resource value: 0x7f0204b7
			public const int xhdpi_0025_inp5_on = 2130838711;
			
			// aapt resource value: 0x7f0204b8
			public const int xhdpi_0025_pause_ico = 2130838712;
			
			// aapt resource value: 0x7f0204b9
			public const int xhdpi_0026_24bit_mode_on = 2130838713;
			
			// aapt resource value: 0x7f0204ba
			public const int xhdpi_0026_inp5_off = 2130838714;
			
			// aapt resource value: 0x7f0204bb
			public const int xhdpi_0026_play_ico = 2130838715;
			
			// aapt resource value: 0x7f0204bc
			public const int xhdpi_0027_24bit_mode_off = 2130838716;
			
			// aapt resource value: 0x7f0204bd
			public const int xhdpi_0027_6 = 2130838717;
			
			// aapt resource value: 0x7f0204be
			public const int xhdpi_0027_play_on = 2130838718;
			
			// aapt resource value: 0x7f0204bf
			public const int xhdpi_0028_24bit_mode_locked = 2130838719;
			
			// aapt resource value: 0x7f0204c0
			public const int xhdpi_0028_inp6_on = 2130838720;
			
			// aapt resource value: 0x7f0204c1
			public const int xhdpi_0028_play_off = 2130838721;
			
			// aapt resource value: 0x7f0204c2
			public const int xhdpi_0029_16bit_mode_on = 2130838722;
			
			// aapt resource value: 0x7f0204c3
			public const int xhdpi_0029_inp6_off = 2130838723;
			
			// aapt resource value: 0x7f0204c4
			public const int xhdpi_0030_16bit_mode_off = 2130838724;
			
			// aapt resource value: 0x7f0204c5
			public const int xhdpi_0030_7 = 2130838725;
			
			// aapt resource value: 0x7f0204c6
			public const int xhdpi_0031_16bit_mode_locked = 2130838726;
			
			// aapt resource value: 0x7f0204c7
			public const int xhdpi_0031_inp7_on = 2130838727;
			
			// aapt resource value: 0x7f0204c8
			public const int xhdpi_0032_12bit_mode_on = 2130838728;
			
			// aapt resource value: 0x7f0204c9
			public const int xhdpi_0032_inp7_off = 2130838729;
			
			// aapt resource value: 0x7f0204ca
			public const int xhdpi_0033_12bit_mode_off = 2130838730;
			
			// aapt resource value: 0x7f0204cb
			public const int xhdpi_0033_8 = 2130838731;
			
			// aapt resource value: 0x7f0204cc
			public const int xhdpi_0034_12bit_mode_locked = 2130838732;
			
			// aapt resource value: 0x7f0204cd
			public const int xhdpi_0034_inp8_on = 2130838733;
			
			// aapt resource value: 0x7f0204ce
			public const int xhdpi_0035_8bit_mode_on = 2130838734;
			
			// aapt resource value: 0x7f0204cf
			public const int xhdpi_0035_inp8_off = 2130838735;
			
			// aapt resource value: 0x7f0204d0
			public const int xhdpi_0036_8bit_mode_off = 2130838736;
			
			// aapt resource value: 0x7f0204d1
			public const int xhdpi_0036_9 = 2130838737;
			
			// aapt resource value: 0x7f0204d2
			public const int xhdpi_0037_inp9_on = 2130838738;
			
			// aapt resource value: 0x7f0204d3
			public const int xhdpi_0037_mode_bar = 2130838739;
			
			// aapt resource value: 0x7f0204d4
			public const int xhdpi_0038_assisted_on = 2130838740;
			
			// aapt resource value: 0x7f0204d5
			public const int xhdpi_0038_inp9_off = 2130838741;
			
			// aapt resource value: 0x7f0204d6
			public const int xhdpi_0039_assisted_off = 2130838742;
			
			// aapt resource value: 0x7f0204d7
			public const int xhdpi_0039_c = 2130838743;
			
			// aapt resource value: 0x7f0204d8
			public const int xhdpi_0040_inpc_on = 2130838744;
			
			// aapt resource value: 0x7f0204d9
			public const int xhdpi_0040_pure_on = 2130838745;
			
			// aapt resource value: 0x7f0204da
			public const int xhdpi_0041_inpc_off = 2130838746;
			
			// aapt resource value: 0x7f0204db
			public const int xhdpi_0041_pure_off = 2130838747;
			
			// aapt resource value: 0x7f0204dc
			public const int xhdpi_0042_0 = 2130838748;
			
			// aapt resource value: 0x7f0204dd
			public const int xhdpi_0042_insane_on = 2130838749;
			
			// aapt resource value: 0x7f0204de
			public const int xhdpi_0043_inp0_on = 2130838750;
			
			// aapt resource value: 0x7f0204df
			public const int xhdpi_0043_insane_off = 2130838751;
			
			// aapt resource value: 0x7f0204e0
			public const int xhdpi_0044_inp0_off = 2130838752;
			
			// aapt resource value: 0x7f0204e1
			public const int xhdpi_0044_start_on = 2130838753;
			
			// aapt resource value: 0x7f0204e2
			public const int xhdpi_0045_enter = 2130838754;
			
			// aapt resource value: 0x7f0204e3
			public const int xhdpi_0045_start_off = 2130838755;
			
			// aapt resource value: 0x7f0204e4
			public const int xhdpi_0046_background_setup = 2130838756;
			
			// aapt resource value: 0x7f0204e5
			public const int xhdpi_0046_inpenter_on = 2130838757;
			
			// aapt resource value: 0x7f0204e6
			public const int xhdpi_0047_inpenter_off = 2130838758;
			
			// aapt resource value: 0x7f0204e7
			public const int xhdpi_0047_oct_locked = 2130838759;
			
			// aapt resource value: 0x7f0204e8
			public const int xhdpi_0048_check_on = 2130838760;
			
			// aapt resource value: 0x7f0204e9
			public const int xhdpi_0048_hex_locked = 2130838761;
			
			// aapt resource value: 0x7f0204ea
			public const int xhdpi_0049_check_off = 2130838762;
			
			// aapt resource value: 0x7f0204eb
			public const int xhdpi_0049_insane_locked = 2130838763;
			
			// aapt resource value: 0x7f0204ec
			public const int xhdpi_0050_background_game = 2130838764;
			
			// aapt resource value: 0x7f0204ed
			public const int xhdpi_0050_oct_ico_locked = 2130838765;
			
			// aapt resource value: 0x7f0204ee
			public const int xhdpi_0051_hex_ico_locked = 2130838766;
			
			// aapt resource value: 0x7f0204ef
			public const int xhdpi_01_mute_ico = 2130838767;
			
			// aapt resource value: 0x7f0204f0
			public const int xhdpi_02_sound_ico = 2130838768;
			
			// aapt resource value: 0x7f0204f1
			public const int xhdpi_03_music_ico = 2130838769;
			
			// aapt resource value: 0x7f0204f2
			public const int xhdpi__0000_inapp_on = 2130838770;
			
			// aapt resource value: 0x7f0204f3
			public const int xhdpi__0001_inapp_off = 2130838771;
			
			// aapt resource value: 0x7f0204f4
			public const int xhdpibc_icon = 2130838772;
			
			// aapt resource value: 0x7f0204f5
			public const int xhdpicorners = 2130838773;
			
			// aapt resource value: 0x7f0204f6
			public const int xxhdpi_0000_32hexmaster_img = 2130838774;
			
			// aapt resource value: 0x7f0204f7
			public const int xxhdpi_0000_back_ico_on = 2130838775;
			
			// aapt resource value: 0x7f0204f8
			public const int xxhdpi_0000_choice_locked = 2130838776;
			
			// aapt resource value: 0x7f0204f9
			public const int xxhdpi_0000_close_on = 2130838777;
			
			// aapt resource value: 0x7f0204fa
			public const int xxhdpi_0000_exp_cell_on = 2130838778;
			
			// aapt resource value: 0x7f0204fb
			public const int xxhdpi_0000_explain_on = 2130838779;
			
			// aapt resource value: 0x7f0204fc
			public const int xxhdpi_0000_img_back = 2130838780;
			
			// aapt resource value: 0x7f0204fd
			public const int xxhdpi_0000_img_hex = 2130838781;
			
			// aapt resource value: 0x7f0204fe
			public const int xxhdpi_0000_img_pure2 = 2130838782;
			
			// aapt resource value: 0x7f0204ff
			public const int xxhdpi_0000_img_shareandlearn_a = 2130838783;
			
			// aapt resource value: 0x7f020500
			public const int xxhdpi_0000_infotap_on = 2130838784;
			
			// aapt resource value: 0x7f020501
			public const int xxhdpi_0000_leaderboard_locked = 2130838785;
			
			// aapt resource value: 0x7f020502
			public const int xxhdpi_0000_login_on = 2130838786;
			
			// aapt resource value: 0x7f020503
			public const int xxhdpi_0000_menu_off = 2130838787;
			
			// aapt resource value: 0x7f020504
			public const int xxhdpi_0000_pause_ico = 2130838788;
			
			// aapt resource value: 0x7f020505
			public const int xxhdpi_0000_prog_mark = 2130838789;
			
			// aapt resource value: 0x7f020506
			public const int xxhdpi_0000_qat_ico = 2130838790;
			
			// aapt resource value: 0x7f020507
			public const int xxhdpi_0000_qatexp_cell_on = 2130838791;
			
			// aapt resource value: 0x7f020508
			public const int xxhdpi_0000_rem_ads_enabled = 2130838792;
			
			// aapt resource value: 0x7f020509
			public const int xxhdpi_0000_stars = 2130838793;
			
			// aapt resource value: 0x7f02050a
			public const int xxhdpi_0000_STEP4 = 2130838794;
			
			// aapt resource value: 0x7f02050b
			public const int xxhdpi_0000_step5 = 2130838795;
			
			// aapt resource value: 0x7f02050c
			public const int xxhdpi_0000_sys1_mark = 2130838796;
			
			// aapt resource value: 0x7f02050d
			public const int xxhdpi_0000_tab_active = 2130838797;
			
			// aapt resource value: 0x7f02050e
			public const int xxhdpi_0000_tutorial_ico = 2130838798;
			
			// aapt resource value: 0x7f02050f
			public const int xxhdpi_0000_tutorial_on = 2130838799;
			
			// aapt resource value: 0x7f020510
			public const int xxhdpi_0000_unlock_enabled = 2130838800;
			
			// aapt resource value: 0x7f020511
			public const int xxhdpi_0001_back_ico_off = 2130838801;
			
			// aapt resource value: 0x7f020512
			public const int xxhdpi_0001_bin_select_on = 2130838802;
			
			// aapt resource value: 0x7f020513
			public const int xxhdpi_0001_choice_on = 2130838803;
			
			// aapt resource value: 0x7f020514
			public const int xxhdpi_0001_close_off = 2130838804;
			
			// aapt resource value: 0x7f020515
			public const int xxhdpi_0001_close_on = 2130838805;
			
			// aapt resource value: 0x7f020516
			public const int xxhdpi_0001_dontask_on = 2130838806;
			
			// aapt resource value: 0x7f020517
			public const int xxhdpi_0001_explain_off = 2130838807;
			
			// aapt resource value: 0x7f020518
			public const int xxhdpi_0001_glow = 2130838808;
			
			// aapt resource value: 0x7f020519
			public const int xxhdpi_0001_img_12bitmode = 2130838809;
			
			// aapt resource value: 0x7f02051a
			public const int xxhdpi_0001_img_insane = 2130838810;
			
			// aapt resource value: 0x7f02051b
			public const int xxhdpi_0001_infotap_off = 2130838811;
			
			// aapt resource value: 0x7f02051c
			public const int xxhdpi_0001_login_off = 2130838812;
			
			// aapt resource value: 0x7f02051d
			public const int xxhdpi_0001_menu_on = 2130838813;
			
			// aapt resource value: 0x7f02051e
			public const int xxhdpi_0001_play_ico = 2130838814;
			
			// aapt resource value: 0x7f02051f
			public const int xxhdpi_0001_prog_bar_active = 2130838815;
			
			// aapt resource value: 0x7f020520
			public const int xxhdpi_0001_qat_ico_locked = 2130838816;
			
			// aapt resource value: 0x7f020521
			public const int xxhdpi_0001_rem_ads_on = 2130838817;
			
			// aapt resource value: 0x7f020522
			public const int xxhdpi_0001_STEP3 = 2130838818;
			
			// aapt resource value: 0x7f020523
			public const int xxhdpi_0001_step4 = 2130838819;
			
			// aapt resource value: 0x7f020524
			public const int xxhdpi_0001_tutorial_off = 2130838820;
			
			// aapt resource value: 0x7f020525
			public const int xxhdpi_0001_unlock_on = 2130838821;
			
			// aapt resource value: 0x7f020526
			public const int xxhdpi_0002_bin_select_off = 2130838822;
			
			// aapt resource value: 0x7f020527
			public const int xxhdpi_0002_binary_1001001 = 2130838823;
			
			// aapt resource value: 0x7f020528
			public const int xxhdpi_0002_cellexplain_on = 2130838824;
			
			// aapt resource value: 0x7f020529
			public const int xxhdpi_0002_choice_off = 2130838825;
			
			// aapt resource value: 0x7f02052a
			public const int xxhdpi_0002_close_off = 2130838826;
			
			// aapt resource value: 0x7f02052b
			public const int xxhdpi_0002_dontask_off = 2130838827;
			
			// aapt resource value: 0x7f02052c
			public const int xxhdpi_0002_gplay_in = 2130838828;
			
			// aapt resource value: 0x7f02052d
			public const int xxhdpi_0002_img_16bitmode = 2130838829;
			
			// aapt resource value: 0x7f02052e
			public const int xxhdpi_0002_img_hex2 = 2130838830;
			
			// aapt resource value: 0x7f02052f
			public const int xxhdpi_0002_interact_ico_on = 2130838831;
			
			// aapt resource value: 0x7f020530
			public const int xxhdpi_0002_prog_bar_back = 2130838832;
			
			// aapt resource value: 0x7f020531
			public const int xxhdpi_0002_rem_ads_off = 2130838833;
			
			// aapt resource value: 0x7f020532
			public const int xxhdpi_0002_setupprog_mark = 2130838834;
			
			// aapt resource value: 0x7f020533
			public const int xxhdpi_0002_share_link = 2130838835;
			
			// aapt resource value: 0x7f020534
			public const int xxhdpi_0002_STEP2 = 2130838836;
			
			// aapt resource value: 0x7f020535
			public const int xxhdpi_0002_step3 = 2130838837;
			
			// aapt resource value: 0x7f020536
			public const int xxhdpi_0002_sys_ico_bck = 2130838838;
			
			// aapt resource value: 0x7f020537
			public const int xxhdpi_0002_unlock_off = 2130838839;
			
			// aapt resource value: 0x7f020538
			public const int xxhdpi_0003_binary_111 = 2130838840;
			
			// aapt resource value: 0x7f020539
			public const int xxhdpi_0003_cellexplain_off = 2130838841;
			
			// aapt resource value: 0x7f02053a
			public const int xxhdpi_0003_decimal_ico = 2130838842;
			
			// aapt resource value: 0x7f02053b
			public const int xxhdpi_0003_gplay_out = 2130838843;
			
			// aapt resource value: 0x7f02053c
			public const int xxhdpi_0003_img_24bitmode = 2130838844;
			
			// aapt resource value: 0x7f02053d
			public const int xxhdpi_0003_img_binary_a = 2130838845;
			
			// aapt resource value: 0x7f02053e
			public const int xxhdpi_0003_img_qat = 2130838846;
			
			// aapt resource value: 0x7f02053f
			public const int xxhdpi_0003_interact_ico_off = 2130838847;
			
			// aapt resource value: 0x7f020540
			public const int xxhdpi_0003_later_on = 2130838848;
			
			// aapt resource value: 0x7f020541
			public const int xxhdpi_0003_qat_select_off = 2130838849;
			
			// aapt resource value: 0x7f020542
			public const int xxhdpi_0003_score_ico = 2130838850;
			
			// aapt resource value: 0x7f020543
			public const int xxhdpi_0003_setupprog_bar = 2130838851;
			
			// aapt resource value: 0x7f020544
			public const int xxhdpi_0003_share_on = 2130838852;
			
			// aapt resource value: 0x7f020545
			public const int xxhdpi_0003_STEP1 = 2130838853;
			
			// aapt resource value: 0x7f020546
			public const int xxhdpi_0003_step2 = 2130838854;
			
			// aapt resource value: 0x7f020547
			public const int xxhdpi_0003_top10_on = 2130838855;
			
			// aapt resource value: 0x7f020548
			public const int xxhdpi_0003_unlock_enabled = 2130838856;
			
			// aapt resource value: 0x7f020549
			public const int xxhdpi_0004_arrow = 2130838857;
			
			// aapt resource value: 0x7f02054a
			public const int xxhdpi_0004_binary_random = 2130838858;
			
			// aapt resource value: 0x7f02054b
			public const int xxhdpi_0004_corner_upright = 2130838859;
			
			// aapt resource value: 0x7f02054c
			public const int xxhdpi_0004_exp_cell_on = 2130838860;
			
			// aapt resource value: 0x7f02054d
			public const int xxhdpi_0004_gc_in = 2130838861;
			
			// aapt resource value: 0x7f02054e
			public const int xxhdpi_0004_img_32bitmode = 2130838862;
			
			// aapt resource value: 0x7f02054f
			public const int xxhdpi_0004_img_binary_b = 2130838863;
			
			// aapt resource value: 0x7f020550
			public const int xxhdpi_0004_later_off = 2130838864;
			
			// aapt resource value: 0x7f020551
			public const int xxhdpi_0004_learn_ico_on = 2130838865;
			
			// aapt resource value: 0x7f020552
			public const int xxhdpi_0004_qat_select_on = 2130838866;
			
			// aapt resource value: 0x7f020553
			public const int xxhdpi_0004_setupprog_reference = 2130838867;
			
			// aapt resource value: 0x7f020554
			public const int xxhdpi_0004_share_off = 2130838868;
			
			// aapt resource value: 0x7f020555
			public const int xxhdpi_0004_STEP0 = 2130838869;
			
			// aapt resource value: 0x7f020556
			public const int xxhdpi_0004_step1 = 2130838870;
			
			// aapt resource value: 0x7f020557
			public const int xxhdpi_0004_top10_off = 2130838871;
			
			// aapt resource value: 0x7f020558
			public const int xxhdpi_0004_unlock_on = 2130838872;
			
			// aapt resource value: 0x7f020559
			public const int xxhdpi_0005_achievements_on = 2130838873;
			
			// aapt resource value: 0x7f02055a
			public const int xxhdpi_0005_cell_error = 2130838874;
			
			// aapt resource value: 0x7f02055b
			public const int xxhdpi_0005_corner_upleft = 2130838875;
			
			// aapt resource value: 0x7f02055c
			public const int xxhdpi_0005_dodecahedron = 2130838876;
			
			// aapt resource value: 0x7f02055d
			public const int xxhdpi_0005_exp_cell_off = 2130838877;
			
			// aapt resource value: 0x7f02055e
			public const int xxhdpi_0005_gc_out = 2130838878;
			
			// aapt resource value: 0x7f02055f
			public const int xxhdpi_0005_img_pure = 2130838879;
			
			// aapt resource value: 0x7f020560
			public const int xxhdpi_0005_img_segments = 2130838880;
			
			// aapt resource value: 0x7f020561
			public const int xxhdpi_0005_learn_ico_off = 2130838881;
			
			// aapt resource value: 0x7f020562
			public const int xxhdpi_0005_qat_select_locked = 2130838882;
			
			// aapt resource value: 0x7f020563
			public const int xxhdpi_0005_share_box = 2130838883;
			
			// aapt resource value: 0x7f020564
			public const int xxhdpi_0005_step0 = 2130838884;
			
			// aapt resource value: 0x7f020565
			public const int xxhdpi_0005_unlock_off = 2130838885;
			
			// aapt resource value: 0x7f020566
			public const int xxhdpi_0005_userplace_locked = 2130838886;
			
			// aapt resource value: 0x7f020567
			public const int xxhdpi_0006_achievements_off = 2130838887;
			
			// aapt resource value: 0x7f020568
			public const int xxhdpi_0006_cell_on = 2130838888;
			
			// aapt resource value: 0x7f020569
			public const int xxhdpi_0006_computer_zoom = 2130838889;
			
			// aapt resource value: 0x7f02056a
			public const int xxhdpi_0006_corner_downleft = 2130838890;
			
			// aapt resource value: 0x7f02056b
			public const int xxhdpi_0006_expsum = 2130838891;
			
			// aapt resource value: 0x7f02056c
			public const int xxhdpi_0006_frame = 2130838892;
			
			// aapt resource value: 0x7f02056d
			public const int xxhdpi_0006_freeplay_enabled = 2130838893;
			
			// aapt resource value: 0x7f02056e
			public const int xxhdpi_0006_hex_select_on = 2130838894;
			
			// aapt resource value: 0x7f02056f
			public const int xxhdpi_0006_img_assisted = 2130838895;
			
			// aapt resource value: 0x7f020570
			public const int xxhdpi_0006_music_ico = 2130838896;
			
			// aapt resource value: 0x7f020571
			public const int xxhdpi_0006_restart_on = 2130838897;
			
			// aapt resource value: 0x7f020572
			public const int xxhdpi_0006_support_ico_on = 2130838898;
			
			// aapt resource value: 0x7f020573
			public const int xxhdpi_0006_userplace_on = 2130838899;
			
			// aapt resource value: 0x7f020574
			public const int xxhdpi_0007_cell_off = 2130838900;
			
			// aapt resource value: 0x7f020575
			public const int xxhdpi_0007_computer_normal = 2130838901;
			
			// aapt resource value: 0x7f020576
			public const int xxhdpi_0007_corner_downright = 2130838902;
			
			// aapt resource value: 0x7f020577
			public const int xxhdpi_0007_exp_frame = 2130838903;
			
			// aapt resource value: 0x7f020578
			public const int xxhdpi_0007_freeplay_on = 2130838904;
			
			// aapt resource value: 0x7f020579
			public const int xxhdpi_0007_hex_select_off = 2130838905;
			
			// aapt resource value: 0x7f02057a
			public const int xxhdpi_0007_img_winthegame_a = 2130838906;
			
			// aapt resource value: 0x7f02057b
			public const int xxhdpi_0007_leaderboard_on = 2130838907;
			
			// aapt resource value: 0x7f02057c
			public const int xxhdpi_0007_overlay_panel = 2130838908;
			
			// aapt resource value: 0x7f02057d
			public const int xxhdpi_0007_restart_off = 2130838909;
			
			// aapt resource value: 0x7f02057e
			public const int xxhdpi_0007_sound_ico = 2130838910;
			
			// aapt resource value: 0x7f02057f
			public const int xxhdpi_0007_support_ico_off = 2130838911;
			
			// aapt resource value: 0x7f020580
			public const int xxhdpi_0007_userplace_off = 2130838912;
			
			// aapt resource value: 0x7f020581
			public const int xxhdpi_0008_circuit_zoom = 2130838913;
			
			// aapt resource value: 0x7f020582
			public const int xxhdpi_0008_freeplay_off = 2130838914;
			
			// aapt resource value: 0x7f020583
			public const int xxhdpi_0008_hex_select_locked = 2130838915;
			
			// aapt resource value: 0x7f020584
			public const int xxhdpi_0008_img_winthegame_b = 2130838916;
			
			// aapt resource value: 0x7f020585
			public const int xxhdpi_0008_leaderboard_off = 2130838917;
			
			// aapt resource value: 0x7f020586
			public const int xxhdpi_0008_mute_ico = 2130838918;
			
			// aapt resource value: 0x7f020587
			public const int xxhdpi_0008_optimize_ico = 2130838919;
			
			// aapt resource value: 0x7f020588
			public const int xxhdpi_0008_sum_win = 2130838920;
			
			// aapt resource value: 0x7f020589
			public const int xxhdpi_0008_upselling_ico_on = 2130838921;
			
			// aapt resource value: 0x7f02058a
			public const int xxhdpi_0009_circuit_normal = 2130838922;
			
			// aapt resource value: 0x7f02058b
			public const int xxhdpi_0009_done_on = 2130838923;
			
			// aapt resource value: 0x7f02058c
			public const int xxhdpi_0009_img_shareandlearn_a = 2130838924;
			
			// aapt resource value: 0x7f02058d
			public const int xxhdpi_0009_optimize_ico_locked = 2130838925;
			
			// aapt resource value: 0x7f02058e
			public const int xxhdpi_0009_prog_mark = 2130838926;
			
			// aapt resource value: 0x7f02058f
			public const int xxhdpi_0009_sum_default = 2130838927;
			
			// aapt resource value: 0x7f020590
			public const int xxhdpi_0009_upselling_ico_off = 2130838928;
			
			// aapt resource value: 0x7f020591
			public const int xxhdpi_0010_done_off = 2130838929;
			
			// aapt resource value: 0x7f020592
			public const int xxhdpi_0010_leibniz_normal = 2130838930;
			
			// aapt resource value: 0x7f020593
			public const int xxhdpi_0010_non_opt_ico = 2130838931;
			
			// aapt resource value: 0x7f020594
			public const int xxhdpi_0010_privacy_ico_on = 2130838932;
			
			// aapt resource value: 0x7f020595
			public const int xxhdpi_0010_prog_bar = 2130838933;
			
			// aapt resource value: 0x7f020596
			public const int xxhdpi_0011_earth = 2130838934;
			
			// aapt resource value: 0x7f020597
			public const int xxhdpi_0011_frame = 2130838935;
			
			// aapt resource value: 0x7f020598
			public const int xxhdpi_0011_non_opt_ico_locked = 2130838936;
			
			// aapt resource value: 0x7f020599
			public const int xxhdpi_0011_privacy_ico_off = 2130838937;
			
			// aapt resource value: 0x7f02059a
			public const int xxhdpi_0011_prog_reference = 2130838938;
			
			// aapt resource value: 0x7f02059b
			public const int xxhdpi_0011_purchase_panel = 2130838939;
			
			// aapt resource value: 0x7f02059c
			public const int xxhdpi_0012_1 = 2130838940;
			
			// aapt resource value: 0x7f02059d
			public const int xxhdpi_0012_bin_ico = 2130838941;
			
			// aapt resource value: 0x7f02059e
			public const int xxhdpi_0012_credits_ico_on = 2130838942;
			
			// aapt resource value: 0x7f02059f
			public const int xxhdpi_0012_prog_mastered = 2130838943;
			
			// aapt resource value: 0x7f0205a0
			public const int xxhdpi_0012_step_position = 2130838944;
			
			// aapt resource value: 0x7f0205a1
			public const int xxhdpi_0013_credits_ico_off = 2130838945;
			
			// aapt resource value: 0x7f0205a2
			public const int xxhdpi_0013_hex_ico = 2130838946;
			
			// aapt resource value: 0x7f0205a3
			public const int xxhdpi_0013_inp1_on = 2130838947;
			
			// aapt resource value: 0x7f0205a4
			public const int xxhdpi_0013_prog_normal = 2130838948;
			
			// aapt resource value: 0x7f0205a5
			public const int xxhdpi_0013_step_chain_1 = 2130838949;
			
			// aapt resource value: 0x7f0205a6
			public const int xxhdpi_0014_binary_on = 2130838950;
			
			// aapt resource value: 0x7f0205a7
			public const int xxhdpi_0014_inp1_off = 2130838951;
			
			// aapt resource value: 0x7f0205a8
			public const int xxhdpi_0014_link = 2130838952;
			
			// aapt resource value: 0x7f0205a9
			public const int xxhdpi_0014_prog_locked = 2130838953;
			
			// aapt resource value: 0x7f0205aa
			public const int xxhdpi_0014_step_chain_2 = 2130838954;
			
			// aapt resource value: 0x7f0205ab
			public const int xxhdpi_0015_2 = 2130838955;
			
			// aapt resource value: 0x7f0205ac
			public const int xxhdpi_0015_binary_off = 2130838956;
			
			// aapt resource value: 0x7f0205ad
			public const int xxhdpi_0015_frame = 2130838957;
			
			// aapt resource value: 0x7f0205ae
			public const int xxhdpi_0015_step_chain_3 = 2130838958;
			
			// aapt resource value: 0x7f0205af
			public const int xxhdpi_0016_inp2_on = 2130838959;
			
			// aapt resource value: 0x7f0205b0
			public const int xxhdpi_0016_oct_ico = 2130838960;
			
			// aapt resource value: 0x7f0205b1
			public const int xxhdpi_0016_overlay_background = 2130838961;
			
			// aapt resource value: 0x7f0205b2
			public const int xxhdpi_0016_step_chain_4 = 2130838962;
			
			// aapt resource value: 0x7f0205b3
			public const int xxhdpi_0017_inp2_off = 2130838963;
			
			// aapt resource value: 0x7f0205b4
			public const int xxhdpi_0017_oct_on = 2130838964;
			
			// aapt resource value: 0x7f0205b5
			public const int xxhdpi_0017_step_chain_off = 2130838965;
			
			// aapt resource value: 0x7f0205b6
			public const int xxhdpi_0018_3 = 2130838966;
			
			// aapt resource value: 0x7f0205b7
			public const int xxhdpi_0018_forward_ico_on = 2130838967;
			
			// aapt resource value: 0x7f0205b8
			public const int xxhdpi_0018_oct_off = 2130838968;
			
			// aapt resource value: 0x7f0205b9
			public const int xxhdpi_0019_forward_ico_off = 2130838969;
			
			// aapt resource value: 0x7f0205ba
			public const int xxhdpi_0019_hex_on = 2130838970;
			
			// aapt resource value: 0x7f0205bb
			public const int xxhdpi_0019_inp3_on = 2130838971;
			
			// aapt resource value: 0x7f0205bc
			public const int xxhdpi_0020_hex_off = 2130838972;
			
			// aapt resource value: 0x7f0205bd
			public const int xxhdpi_0020_inp3_off = 2130838973;
			
			// aapt resource value: 0x7f0205be
			public const int xxhdpi_0020_return_ico_on = 2130838974;
			
			// aapt resource value: 0x7f0205bf
			public const int xxhdpi_0021_4 = 2130838975;
			
			// aapt resource value: 0x7f0205c0
			public const int xxhdpi_0021_return_ico_off = 2130838976;
			
			// aapt resource value: 0x7f0205c1
			public const int xxhdpi_0022_infotap_ico = 2130838977;
			
			// aapt resource value: 0x7f0205c2
			public const int xxhdpi_0022_inp4_on = 2130838978;
			
			// aapt resource value: 0x7f0205c3
			public const int xxhdpi_0022_mode_selector = 2130838979;
			
			// aapt resource value: 0x7f0205c4
			public const int xxhdpi_0023_32bit_mode_on = 2130838980;
			
			// aapt resource value: 0x7f0205c5
			public const int xxhdpi_0023_infotap_on = 2130838981;
			
			// aapt resource value: 0x7f0205c6
			public const int xxhdpi_0023_inp4_off = 2130838982;
			
			// aapt resource value: 0x7f0205c7
			public const int xxhdpi_0024_32bit_mode_off = 2130838983;
			
			// aapt resource value: 0x7f0205c8
			public const int xxhdpi_0024_5 = 2130838984;
			
			// aapt resource value: 0x7f0205c9
			public const int xxhdpi_0024_infotap_off = 2130838985;
			
			// aapt resource value: 0x7f0205ca
			public const int xxhdpi_0025_32bit_mode_locked = 2130838986;
			
			// aapt resource value: 0x7f0205cb
			public const int xxhdpi_0025_inp5_on = 2130838987;
			
			// aapt resource value: 0x7f0205cc
			public const int xxhdpi_0025_pause_ico = 2130838988;
			
			// aapt resource value: 0x7f0205cd
			public const int xxhdpi_0026_24bit_mode_on = 2130838989;
			
			// aapt resource value: 0x7f0205ce
			public const int xxhdpi_0026_inp5_off = 2130838990;
			
			// aapt resource value: 0x7f0205cf
			public const int xxhdpi_0026_play_ico = 2130838991;
			
			// aapt resource value: 0x7f0205d0
			public const int xxhdpi_0027_24bit_mode_off = 2130838992;
			
			// aapt resource value: 0x7f0205d1
			public const int xxhdpi_0027_6 = 2130838993;
			
			// aapt resource value: 0x7f0205d2
			public const int xxhdpi_0027_play_on = 2130838994;
			
			// aapt resource value: 0x7f0205d3
			public const int xxhdpi_0028_24bit_mode_locked = 2130838995;
			
			// aapt resource value: 0x7f0205d4
			public const int xxhdpi_0028_inp6_on = 2130838996;
			
			// aapt resource value: 0x7f0205d5
			public const int xxhdpi_0028_play_off = 2130838997;
			
			// aapt resource value: 0x7f0205d6
			public const int xxhdpi_0029_16bit_mode_on = 2130838998;
			
			// aapt resource value: 0x7f0205d7
			public const int xxhdpi_0029_inp6_off = 2130838999;
			
			// aapt resource value: 0x7f0205d8
			public const int xxhdpi_0030_16bit_mode_off = 2130839000;
			
			// aapt resource value: 0x7f0205d9
			public const int xxhdpi_0030_7 = 2130839001;
			
			// aapt resource value: 0x7f0205da
			public const int xxhdpi_0031_16bit_mode_locked = 2130839002;
			
			// aapt resource value: 0x7f0205db
			public const int xxhdpi_0031_inp7_on = 2130839003;
			
			// aapt resource value: 0x7f0205dc
			public const int xxhdpi_0032_12bit_mode_on = 2130839004;
			
			// aapt resource value: 0x7f0205dd
			public const int xxhdpi_0032_inp7_off = 2130839005;
			
			// aapt resource value: 0x7f0205de
			public const int xxhdpi_0033_12bit_mode_off = 2130839006;
			
			// aapt resource value: 0x7f0205df
			public const int xxhdpi_0033_8 = 2130839007;
			
			// aapt resource value: 0x7f0205e0
			public const int xxhdpi_0034_12bit_mode_locked = 2130839008;
			
			// aapt resource value: 0x7f0205e1
			public const int xxhdpi_0034_inp8_on = 2130839009;
			
			// aapt resource value: 0x7f0205e2
			public const int xxhdpi_0035_8bit_mode_on = 2130839010;
			
			// aapt resource value: 0x7f0205e3
			public const int xxhdpi_0035_inp8_off = 2130839011;
			
			// aapt resource value: 0x7f0205e4
			public const int xxhdpi_0036_8bit_mode_off = 2130839012;
			
			// aapt resource value: 0x7f0205e5
			public const int xxhdpi_0036_9 = 2130839013;
			
			// aapt resource value: 0x7f0205e6
			public const int xxhdpi_0037_inp9_on = 2130839014;
			
			// aapt resource value: 0x7f0205e7
			public const int xxhdpi_0037_mode_bar = 2130839015;
			
			// aapt resource value: 0x7f0205e8
			public const int xxhdpi_0038_assisted_on = 2130839016;
			
			// aapt resource value: 0x7f0205e9
			public const int xxhdpi_0038_inp9_off = 2130839017;
			
			// aapt resource value: 0x7f0205ea
			public const int xxhdpi_0039_assisted_off = 2130839018;
			
			// aapt resource value: 0x7f0205eb
			public const int xxhdpi_0039_c = 2130839019;
			
			// aapt resource value: 0x7f0205ec
			public const int xxhdpi_0040_inpc_on = 2130839020;
			
			// aapt resource value: 0x7f0205ed
			public const int xxhdpi_0040_pure_on = 2130839021;
			
			// aapt resource value: 0x7f0205ee
			public const int xxhdpi_0041_inpc_off = 2130839022;
			
			// aapt resource value: 0x7f0205ef
			public const int xxhdpi_0041_pure_off = 2130839023;
			
			// aapt resource value: 0x7f0205f0
			public const int xxhdpi_0042_0 = 2130839024;
			
			// aapt resource value: 0x7f0205f1
			public const int xxhdpi_0042_insane_on = 2130839025;
			
			// aapt resource value: 0x7f0205f2
			public const int xxhdpi_0043_inp0_on = 2130839026;
			
			// aapt resource value: 0x7f0205f3
			public const int xxhdpi_0043_insane_off = 2130839027;
			
			// aapt resource value: 0x7f0205f4
			public const int xxhdpi_0044_inp0_off = 2130839028;
			
			// aapt resource value: 0x7f0205f5
			public const int xxhdpi_0044_start_on = 2130839029;
			
			// aapt resource value: 0x7f0205f6
			public const int xxhdpi_0045_enter = 2130839030;
			
			// aapt resource value: 0x7f0205f7
			public const int xxhdpi_0045_start_off = 2130839031;
			
			// aapt resource value: 0x7f0205f8
			public const int xxhdpi_0046_background_setup = 2130839032;
			
			// aapt resource value: 0x7f0205f9
			public const int xxhdpi_0046_inpenter_on = 2130839033;
			
			// aapt resource value: 0x7f0205fa
			public const int xxhdpi_0047_inpenter_off = 2130839034;
			
			// aapt resource value: 0x7f0205fb
			public const int xxhdpi_0047_oct_locked = 2130839035;
			
			// aapt resource value: 0x7f0205fc
			public const int xxhdpi_0048_check_on = 2130839036;
			
			// aapt resource value: 0x7f0205fd
			public const int xxhdpi_0048_hex_locked = 2130839037;
			
			// aapt resource value: 0x7f0205fe
			public const int xxhdpi_0049_check_off = 2130839038;
			
			// aapt resource value: 0x7f0205ff
			public const int xxhdpi_0049_insane_locked = 2130839039;
			
			// aapt resource value: 0x7f020600
			public const int xxhdpi_0050_background_game = 2130839040;
			
			// aapt resource value: 0x7f020601
			public const int xxhdpi_0050_oct_ico_locked = 2130839041;
			
			// aapt resource value: 0x7f020602
			public const int xxhdpi_0051_hex_ico_locked = 2130839042;
			
			// aapt resource value: 0x7f020603
			public const int xxhdpi_01_mute_ico = 2130839043;
			
			// aapt resource value: 0x7f020604
			public const int xxhdpi_02_sound_ico = 2130839044;
			
			// aapt resource value: 0x7f020605
			public const int xxhdpi_03_music_ico = 2130839045;
			
			// aapt resource value: 0x7f020606
			public const int xxhdpi__0000_inapp_on = 2130839046;
			
			// aapt resource value: 0x7f020607
			public const int xxhdpi__0001_inapp_off = 2130839047;
			
			// aapt resource value: 0x7f020608
			public const int xxhdpibc_icon = 2130839048;
			
			// aapt resource value: 0x7f020609
			public const int xxhdpicorners = 2130839049;
			
			// aapt resource value: 0x7f02060a
			public const int xxxhdpi_0000_32hexmaster_img = 2130839050;
			
			// aapt resource value: 0x7f02060b
			public const int xxxhdpi_0000_back_ico_on = 2130839051;
			
			// aapt resource value: 0x7f02060c
			public const int xxxhdpi_0000_choice_locked = 2130839052;
			
			// aapt resource value: 0x7f02060d
			public const int xxxhdpi_0000_close_on = 2130839053;
			
			// aapt resource value: 0x7f02060e
			public const int xxxhdpi_0000_exp_cell_on = 2130839054;
			
			// aapt resource value: 0x7f02060f
			public const int xxxhdpi_0000_explain_on = 2130839055;
			
			// aapt resource value: 0x7f020610
			public const int xxxhdpi_0000_img_back = 2130839056;
			
			// aapt resource value: 0x7f020611
			public const int xxxhdpi_0000_img_hex = 2130839057;
			
			// aapt resource value: 0x7f020612
			public const int xxxhdpi_0000_img_pure2 = 2130839058;
			
			// aapt resource value: 0x7f020613
			public const int xxxhdpi_0000_img_shareandlearn_a = 2130839059;
			
			// aapt resource value: 0x7f020614
			public const int xxxhdpi_0000_infotap_on = 2130839060;
			
			// aapt resource value: 0x7f020615
			public const int xxxhdpi_0000_leaderboard_locked = 2130839061;
			
			// aapt resource value: 0x7f020616
			public const int xxxhdpi_0000_login_on = 2130839062;
			
			// aapt resource value: 0x7f020617
			public const int xxxhdpi_0000_menu_off = 2130839063;
			
			// aapt resource value: 0x7f020618
			public const int xxxhdpi_0000_pause_ico = 2130839064;
			
			// aapt resource value: 0x7f020619
			public const int xxxhdpi_0000_prog_mark = 2130839065;
			
			// aapt resource value: 0x7f02061a
			public const int xxxhdpi_0000_qat_ico = 2130839066;
			
			// aapt resource value: 0x7f02061b
			public const int xxxhdpi_0000_qatexp_cell_on = 2130839067;
			
			// aapt resource value: 0x7f02061c
			public const int xxxhdpi_0000_rem_ads_enabled = 2130839068;
			
			// aapt resource value: 0x7f02061d
			public const int xxxhdpi_0000_stars = 2130839069;
			
			// aapt resource value: 0x7f02061e
			public const int xxxhdpi_0000_STEP4 = 2130839070;
			
			// aapt resource value: 0x7f02061f
			public const int xxxhdpi_0000_step5 = 2130839071;
			
			// aapt resource value: 0x7f020620
			public const int xxxhdpi_0000_sys1_mark = 2130839072;
			
			// aapt resource value: 0x7f020621
			public const int xxxhdpi_0000_tab_active = 2130839073;
			
			// aapt resource value: 0x7f020622
			public const int xxxhdpi_0000_tutorial_ico = 2130839074;
			
			// aapt resource value: 0x7f020623
			public const int xxxhdpi_0000_tutorial_on = 2130839075;
			
			// aapt resource value: 0x7f020624
			public const int xxxhdpi_0000_unlock_enabled = 2130839076;
			
			// aapt resource value: 0x7f020625
			public const int xxxhdpi_0001_back_ico_off = 2130839077;
			
			// aapt resource value: 0x7f020626
			public const int xxxhdpi_0001_bin_select_on = 2130839078;
			
			// aapt resource value: 0x7f020627
			public const int xxxhdpi_0001_choice_on = 2130839079;
			
			// aapt resource value: 0x7f020628
			public const int xxxhdpi_0001_close_off = 2130839080;
			
			// aapt resource value: 0x7f020629
			public const int xxxhdpi_0001_close_on = 2130839081;
			
			// aapt resource value: 0x7f02062a
			public const int xxxhdpi_0001_dontask_on = 2130839082;
			
			// aapt resource value: 0x7f02062b
			public const int xxxhdpi_0001_explain_off = 2130839083;
			
			// aapt resource value: 0x7f02062c
			public const int xxxhdpi_0001_glow = 2130839084;
			
			// aapt resource value: 0x7f02062d
			public const int xxxhdpi_0001_img_12bitmode = 2130839085;
			
			// aapt resource value: 0x7f02062e
			public const int xxxhdpi_0001_img_insane = 2130839086;
			
			// aapt resource value: 0x7f02062f
			public const int xxxhdpi_0001_infotap_off = 2130839087;
			
			// aapt resource value: 0x7f020630
			public const int xxxhdpi_0001_login_off = 2130839088;
			
			// aapt resource value: 0x7f020631
			public const int xxxhdpi_0001_menu_on = 2130839089;
			
			// aapt resource value: 0x7f020632
			public const int xxxhdpi_0001_play_ico = 2130839090;
			
			// aapt resource value: 0x7f020633
			public const int xxxhdpi_0001_prog_bar_active = 2130839091;
			
			// aapt resource value: 0x7f020634
			public const int xxxhdpi_0001_qat_ico_locked = 2130839092;
			
			// aapt resource value: 0x7f020635
			public const int xxxhdpi_0001_rem_ads_on = 2130839093;
			
			// aapt resource value: 0x7f020636
			public const int xxxhdpi_0001_STEP3 = 2130839094;
			
			// aapt resource value: 0x7f020637
			public const int xxxhdpi_0001_step4 = 2130839095;
			
			// aapt resource value: 0x7f020638
			public const int xxxhdpi_0001_tutorial_off = 2130839096;
			
			// aapt resource value: 0x7f020639
			public const int xxxhdpi_0001_unlock_on = 2130839097;
			
			// aapt resource value: 0x7f02063a
			public const int xxxhdpi_0002_bin_select_off = 2130839098;
			
			// aapt resource value: 0x7f02063b
			public const int xxxhdpi_0002_binary_1001001 = 2130839099;
			
			// aapt resource value: 0x7f02063c
			public const int xxxhdpi_0002_cellexplain_on = 2130839100;
			
			// aapt resource value: 0x7f02063d
			public const int xxxhdpi_0002_choice_off = 2130839101;
			
			// aapt resource value: 0x7f02063e
			public const int xxxhdpi_0002_close_off = 2130839102;
			
			// aapt resource value: 0x7f02063f
			public const int xxxhdpi_0002_dontask_off = 2130839103;
			
			// aapt resource value: 0x7f020640
			public const int xxxhdpi_0002_gplay_in = 2130839104;
			
			// aapt resource value: 0x7f020641
			public const int xxxhdpi_0002_img_16bitmode = 2130839105;
			
			// aapt resource value: 0x7f020642
			public const int xxxhdpi_0002_img_hex2 = 2130839106;
			
			// aapt resource value: 0x7f020643
			public const int xxxhdpi_0002_interact_ico_on = 2130839107;
			
			// aapt resource value: 0x7f020644
			public const int xxxhdpi_0002_prog_bar_back = 2130839108;
			
			// aapt resource value: 0x7f020645
			public const int xxxhdpi_0002_rem_ads_off = 2130839109;
			
			// aapt resource value: 0x7f020646
			public const int xxxhdpi_0002_setupprog_mark = 2130839110;
			
			// aapt resource value: 0x7f020647
			public const int xxxhdpi_0002_share_link = 2130839111;
			
			// aapt resource value: 0x7f020648
			public const int xxxhdpi_0002_STEP2 = 2130839112;
			
			// aapt resource value: 0x7f020649
			public const int xxxhdpi_0002_step3 = 2130839113;
			
			// aapt resource value: 0x7f02064a
			public const int xxxhdpi_0002_sys_ico_bck = 2130839114;
			
			// aapt resource value: 0x7f02064b
			public const int xxxhdpi_0002_unlock_off = 2130839115;
			
			// aapt resource value: 0x7f02064c
			public const int xxxhdpi_0003_binary_111 = 2130839116;
			
			// aapt resource value: 0x7f02064d
			public const int xxxhdpi_0003_cellexplain_off = 2130839117;
			
			// aapt resource value: 0x7f02064e
			public const int xxxhdpi_0003_decimal_ico = 2130839118;
			
			// aapt resource value: 0x7f02064f
			public const int xxxhdpi_0003_gplay_out = 2130839119;
			
			// aapt resource value: 0x7f020650
			public const int xxxhdpi_0003_img_24bitmode = 2130839120;
			
			// aapt resource value: 0x7f020651
			public const int xxxhdpi_0003_img_binary_a = 2130839121;
			
			// aapt resource value: 0x7f020652
			public const int xxxhdpi_0003_img_qat = 2130839122;
			
			// aapt resource value: 0x7f020653
			public const int xxxhdpi_0003_interact_ico_off = 2130839123;
			
			// aapt resource value: 0x7f020654
			public const int xxxhdpi_0003_later_on = 2130839124;
			
			// aapt resource value: 0x7f020655
			public const int xxxhdpi_0003_qat_select_off = 2130839125;
			
			// aapt resource value: 0x7f020656
			public const int xxxhdpi_0003_score_ico = 2130839126;
			
			// aapt resource value: 0x7f020657
			public const int xxxhdpi_0003_setupprog_bar = 2130839127;
			
			// aapt resource value: 0x7f020658
			public const int xxxhdpi_0003_share_on = 2130839128;
			
			// aapt resource value: 0x7f020659
			public const int xxxhdpi_0003_STEP1 = 2130839129;
			
			// aapt resource value: 0x7f02065a
			public const int xxxhdpi_0003_step2 = 2130839130;
			
			// aapt resource value: 0x7f02065b
			public const int xxxhdpi_0003_top10_on = 2130839131;
			
			// aapt resource value: 0x7f02065c
			public const int xxxhdpi_0003_unlock_enabled = 2130839132;
			
			// aapt resource value: 0x7f02065d
			public const int xxxhdpi_0004_arrow = 2130839133;
			
			// aapt resource value: 0x7f02065e
			public const int xxxhdpi_0004_binary_random = 2130839134;
			
			// aapt resource value: 0x7f02065f
			public const int xxxhdpi_0004_corner_upright = 2130839135;
			
			// aapt resource value: 0x7f020660
			public const int xxxhdpi_0004_exp_cell_on = 2130839136;
			
			// aapt resource value: 0x7f020661
			public const int xxxhdpi_0004_gc_in = 2130839137;
			
			// aapt resource value: 0x7f020662
			public const int xxxhdpi_0004_img_32bitmode = 2130839138;
			
			// aapt resource value: 0x7f020663
			public const int xxxhdpi_0004_img_binary_b = 2130839139;
			
			// aapt resource value: 0x7f020664
			public const int xxxhdpi_0004_later_off = 2130839140;
			
			// aapt resource value: 0x7f020665
			public const int xxxhdpi_0004_learn_ico_on = 2130839141;
			
			// aapt resource value: 0x7f020666
			public const int xxxhdpi_0004_qat_select_on = 2130839142;
			
			// aapt resource value: 0x7f020667
			public const int xxxhdpi_0004_setupprog_reference = 2130839143;
			
			// aapt resource value: 0x7f020668
			public const int xxxhdpi_0004_share_off = 2130839144;
			
			// aapt resource value: 0x7f020669
			public const int xxxhdpi_0004_STEP0 = 2130839145;
			
			// aapt resource value: 0x7f02066a
			public const int xxxhdpi_0004_step1 = 2130839146;
			
			// aapt resource value: 0x7f02066b
			public const int xxxhdpi_0004_top10_off = 2130839147;
			
			// aapt resource value: 0x7f02066c
			public const int xxxhdpi_0004_unlock_on = 2130839148;
			
			// aapt resource value: 0x7f02066d
			public const int xxxhdpi_0005_achievements_on = 2130839149;
			
			// aapt resource value: 0x7f02066e
			public const int xxxhdpi_0005_cell_error = 2130839150;
			
			// aapt resource value: 0x7f02066f
			public const int xxxhdpi_0005_corner_upleft = 2130839151;
			
			// aapt resource value: 0x7f020670
			public const int xxxhdpi_0005_dodecahedron = 2130839152;
			
			// aapt resource value: 0x7f020671
			public const int xxxhdpi_0005_exp_cell_off = 2130839153;
			
			// aapt resource value: 0x7f020672
			public const int xxxhdpi_0005_gc_out = 2130839154;
			
			// aapt resource value: 0x7f020673
			public const int xxxhdpi_0005_img_pure = 2130839155;
			
			// aapt resource value: 0x7f020674
			public const int xxxhdpi_0005_img_segments = 2130839156;
			
			// aapt resource value: 0x7f020675
			public const int xxxhdpi_0005_learn_ico_off = 2130839157;
			
			// aapt resource value: 0x7f020676
			public const int xxxhdpi_0005_qat_select_locked = 2130839158;
			
			// aapt resource value: 0x7f020677
			public const int xxxhdpi_0005_share_box = 2130839159;
			
			// aapt resource value: 0x7f020678
			public const int xxxhdpi_0005_step0 = 2130839160;
			
			// aapt resource value: 0x7f020679
			public const int xxxhdpi_0005_unlock_off = 2130839161;
			
			// aapt resource value: 0x7f02067a
			public const int xxxhdpi_0005_userplace_locked = 2130839162;
			
			// aapt resource value: 0x7f02067b
			public const int xxxhdpi_0006_achievements_off = 2130839163;
			
			// aapt resource value: 0x7f02067c
			public const int xxxhdpi_0006_cell_on = 2130839164;
			
			// aapt resource value: 0x7f02067d
			public const int xxxhdpi_0006_computer_zoom = 2130839165;
			
			// aapt resource value: 0x7f02067e
			public const int xxxhdpi_0006_corner_downleft = 2130839166;
			
			// aapt resource value: 0x7f02067f
			public const int xxxhdpi_0006_expsum = 2130839167;
			
			// aapt resource value: 0x7f020680
			public const int xxxhdpi_0006_frame = 2130839168;
			
			// aapt resource value: 0x7f020681
			public const int xxxhdpi_0006_freeplay_enabled = 2130839169;
			
			// aapt resource value: 0x7f020682
			public const int xxxhdpi_0006_hex_select_on = 2130839170;
			
			// aapt resource value: 0x7f020683
			public const int xxxhdpi_0006_img_assisted = 2130839171;
			
			// aapt resource value: 0x7f020684
			public const int xxxhdpi_0006_music_ico = 2130839172;
			
			// aapt resource value: 0x7f020685
			public const int xxxhdpi_0006_restart_on = 2130839173;
			
			// aapt resource value: 0x7f020686
			public const int xxxhdpi_0006_support_ico_on = 2130839174;
			
			// aapt resource value: 0x7f020687
			public const int xxxhdpi_0006_userplace_on = 2130839175;
			
			// aapt resource value: 0x7f020688
			public const int xxxhdpi_0007_cell_off = 2130839176;
			
			// aapt resource value: 0x7f020689
			public const int xxxhdpi_0007_computer_normal = 2130839177;
			
			// aapt resource value: 0x7f02068a
			public const int xxxhdpi_0007_corner_downright = 2130839178;
			
			// aapt resource value: 0x7f02068b
			public const int xxxhdpi_0007_exp_frame = 2130839179;
			
			// aapt resource value: 0x7f02068c
			public const int xxxhdpi_0007_freeplay_on = 2130839180;
			
			// aapt resource value: 0x7f02068d
			public const int xxxhdpi_0007_hex_select_off = 2130839181;
			
			// aapt resource value: 0x7f02068e
			public const int xxxhdpi_0007_img_winthegame_a = 2130839182;
			
			// aapt resource value: 0x7f02068f
			public const int xxxhdpi_0007_leaderboard_on = 2130839183;
			
			// aapt resource value: 0x7f020690
			public const int xxxhdpi_0007_overlay_panel = 2130839184;
			
			// aapt resource value: 0x7f020691
			public const int xxxhdpi_0007_restart_off = 2130839185;
			
			// aapt resource value: 0x7f020692
			public const int xxxhdpi_0007_sound_ico = 2130839186;
			
			// aapt resource value: 0x7f020693
			public const int xxxhdpi_0007_support_ico_off = 2130839187;
			
			// aapt resource value: 0x7f020694
			public const int xxxhdpi_0007_userplace_off = 2130839188;
			
			// aapt resource value: 0x7f020695
			public const int xxxhdpi_0008_circuit_zoom = 2130839189;
			
			// aapt resource value: 0x7f020696
			public const int xxxhdpi_0008_freeplay_off = 2130839190;
			
			// aapt resource value: 0x7f020697
			public const int xxxhdpi_0008_hex_select_locked = 2130839191;
			
			// aapt resource value: 0x7f020698
			public const int xxxhdpi_0008_img_winthegame_b = 2130839192;
			
			// aapt resource value: 0x7f020699
			public const int xxxhdpi_0008_leaderboard_off = 2130839193;
			
			// aapt resource value: 0x7f02069a
			public const int xxxhdpi_0008_mute_ico = 2130839194;
			
			// aapt resource value: 0x7f02069b
			public const int xxxhdpi_0008_optimize_ico = 2130839195;
			
			// aapt resource value: 0x7f02069c
			public const int xxxhdpi_0008_sum_win = 2130839196;
			
			// aapt resource value: 0x7f02069d
			public const int xxxhdpi_0008_upselling_ico_on = 2130839197;
			
			// aapt resource value: 0x7f02069e
			public const int xxxhdpi_0009_circuit_normal = 2130839198;
			
			// aapt resource value: 0x7f02069f
			public const int xxxhdpi_0009_done_on = 2130839199;
			
			// aapt resource value: 0x7f0206a0
			public const int xxxhdpi_0009_img_shareandlearn_a = 2130839200;
			
			// aapt resource value: 0x7f0206a1
			public const int xxxhdpi_0009_optimize_ico_locked = 2130839201;
			
			// aapt resource value: 0x7f0206a2
			public const int xxxhdpi_0009_prog_mark = 2130839202;
			
			// aapt resource value: 0x7f0206a3
			public const int xxxhdpi_0009_sum_default = 2130839203;
			
			// aapt resource value: 0x7f0206a4
			public const int xxxhdpi_0009_upselling_ico_off = 2130839204;
			
			// aapt resource value: 0x7f0206a5
			public const int xxxhdpi_0010_done_off = 2130839205;
			
			// aapt resource value: 0x7f0206a6
			public const int xxxhdpi_0010_leibniz_normal = 2130839206;
			
			// aapt resource value: 0x7f0206a7
			public const int xxxhdpi_0010_non_opt_ico = 2130839207;
			
			// aapt resource value: 0x7f0206a8
			public const int xxxhdpi_0010_privacy_ico_on = 2130839208;
			
			// aapt resource value: 0x7f0206a9
			public const int xxxhdpi_0010_prog_bar = 2130839209;
			
			// aapt resource value: 0x7f0206aa
			public const int xxxhdpi_0011_earth = 2130839210;
			
			// aapt resource value: 0x7f0206ab
			public const int xxxhdpi_0011_frame = 2130839211;
			
			// aapt resource value: 0x7f0206ac
			public const int xxxhdpi_0011_non_opt_ico_locked = 2130839212;
			
			// aapt resource value: 0x7f0206ad
			public const int xxxhdpi_0011_privacy_ico_off = 2130839213;
			
			// aapt resource value: 0x7f0206ae
			public const int xxxhdpi_0011_prog_reference = 2130839214;
			
			// aapt resource value: 0x7f0206af
			public const int xxxhdpi_0011_purchase_panel = 2130839215;
			
			// aapt resource value: 0x7f0206b0
			public const int xxxhdpi_0012_1 = 2130839216;
			
			// aapt resource value: 0x7f0206b1
			public const int xxxhdpi_0012_bin_ico = 2130839217;
			
			// aapt resource value: 0x7f0206b2
			public const int xxxhdpi_0012_credits_ico_on = 2130839218;
			
			// aapt resource value: 0x7f0206b3
			public const int xxxhdpi_0012_prog_mastered = 2130839219;
			
			// aapt resource value: 0x7f0206b4
			public const int xxxhdpi_0012_step_position = 2130839220;
			
			// aapt resource value: 0x7f0206b5
			public const int xxxhdpi_0013_credits_ico_off = 2130839221;
			
			// aapt resource value: 0x7f0206b6
			public const int xxxhdpi_0013_hex_ico = 2130839222;
			
			// aapt resource value: 0x7f0206b7
			public const int xxxhdpi_0013_inp1_on = 2130839223;
			
			// aapt resource value: 0x7f0206b8
			public const int xxxhdpi_0013_prog_normal = 2130839224;
			
			// aapt resource value: 0x7f0206b9
			public const int xxxhdpi_0013_step_chain_1 = 2130839225;
			
			// aapt resource value: 0x7f0206ba
			public const int xxxhdpi_0014_binary_on = 2130839226;
			
			// aapt resource value: 0x7f0206bb
			public const int xxxhdpi_0014_inp1_off = 2130839227;
			
			// aapt resource value: 0x7f0206bc
			public const int xxxhdpi_0014_link = 2130839228;
			
			// aapt resource value: 0x7f0206bd
			public const int xxxhdpi_0014_prog_locked = 2130839229;
			
			// aapt resource value: 0x7f0206be
			public const int xxxhdpi_0014_step_chain_2 = 2130839230;
			
			// aapt resource value: 0x7f0206bf
			public const int xxxhdpi_0015_2 = 2130839231;
			
			// aapt resource value: 0x7f0206c0
			public const int xxxhdpi_0015_binary_off = 2130839232;
			
			// aapt resource value: 0x7f0206c1
			public const int xxxhdpi_0015_frame = 2130839233;
			
			// aapt resource value: 0x7f0206c2
			public const int xxxhdpi_0015_step_chain_3 = 2130839234;
			
			// aapt resource value: 0x7f0206c3
			public const int xxxhdpi_0016_inp2_on = 2130839235;
			
			// aapt resource value: 0x7f0206c4
			public const int xxxhdpi_0016_oct_ico = 2130839236;
			
			// aapt resource value: 0x7f0206c5
			public const int xxxhdpi_0016_overlay_background = 2130839237;
			
			// aapt resource value: 0x7f0206c6
			public const int xxxhdpi_0016_step_chain_4 = 2130839238;
			
			// aapt resource value: 0x7f0206c7
			public const int xxxhdpi_0017_inp2_off = 2130839239;
			
			// aapt resource value: 0x7f0206c8
			public const int xxxhdpi_0017_oct_on = 2130839240;
			
			// aapt resource value: 0x7f0206c9
			public const int xxxhdpi_0017_step_chain_off = 2130839241;
			
			// aapt resource value: 0x7f0206ca
			public const int xxxhdpi_0018_3 = 2130839242;
			
			// aapt resource value: 0x7f0206cb
			public const int xxxhdpi_0018_forward_ico_on = 2130839243;
			
			// aapt resource value: 0x7f0206cc
			public const int xxxhdpi_0018_oct_off = 2130839244;
			
			// aapt resource value: 0x7f0206cd
			public const int xxxhdpi_0019_forward_ico_off = 2130839245;
			
			// aapt resource value: 0x7f0206ce
			public const int xxxhdpi_0019_hex_on = 2130839246;
			
			// aapt resource value: 0x7f0206cf
			public const int xxxhdpi_0019_inp3_on = 2130839247;
			
			// aapt resource value: 0x7f0206d0
			public const int xxxhdpi_0020_hex_off = 2130839248;
			
			// aapt resource value: 0x7f0206d1
			public const int xxxhdpi_0020_inp3_off = 2130839249;
			
			// aapt resource value: 0x7f0206d2
			public const int xxxhdpi_0020_return_ico_on = 2130839250;
			
			// aapt resource value: 0x7f0206d3
			public const int xxxhdpi_0021_4 = 2130839251;
			
			// aapt resource value: 0x7f0206d4
			public const int xxxhdpi_0021_return_ico_off = 2130839252;
			
			// aapt resource value: 0x7f0206d5
			public const int xxxhdpi_0022_infotap_ico = 2130839253;
			
			// aapt resource value: 0x7f0206d6
			public const int xxxhdpi_0022_inp4_on = 2130839254;
			
			// aapt resource value: 0x7f0206d7
			public const int xxxhdpi_0022_mode_selector = 2130839255;
			
			// aapt resource value: 0x7f0206d8
			public const int xxxhdpi_0023_32bit_mode_on = 2130839256;
			
			// aapt resource value: 0x7f0206d9
			public const int xxxhdpi_0023_infotap_on = 2130839257;
			
			// aapt resource value: 0x7f0206da
			public const int xxxhdpi_0023_inp4_off = 2130839258;
			
			// aapt resource value: 0x7f0206db
			public const int xxxhdpi_0024_32bit_mode_off = 2130839259;
			
			// aapt resource value: 0x7f0206dc
			public const int xxxhdpi_0024_5 = 2130839260;
			
			// aapt resource value: 0x7f0206dd
			public const int xxxhdpi_0024_infotap_off = 2130839261;
			
			// aapt resource value: 0x7f0206de
			public const int xxxhdpi_0025_32bit_mode_locked = 2130839262;
			
			// aapt resource value: 0x7f0206df
			public const int xxxhdpi_0025_inp5_on = 2130839263;
			
			// aapt resource value: 0x7f0206e0
			public const int xxxhdpi_0025_pause_ico = 2130839264;
			
			// aapt resource value: 0x7f0206e1
			public const int xxxhdpi_0026_24bit_mode_on = 2130839265;
			
			// aapt resource value: 0x7f0206e2
			public const int xxxhdpi_0026_inp5_off = 2130839266;
			
			// aapt resource value: 0x7f0206e3
			public const int xxxhdpi_0026_play_ico = 2130839267;
			
			// aapt resource value: 0x7f0206e4
			public const int xxxhdpi_0027_24bit_mode_off = 2130839268;
			
			// aapt resource value: 0x7f0206e5
			public const int xxxhdpi_0027_6 = 2130839269;
			
			// aapt resource value: 0x7f0206e6
			public const int xxxhdpi_0027_play_on = 2130839270;
			
			// aapt resource value: 0x7f0206e7
			public const int xxxhdpi_0028_24bit_mode_locked = 2130839271;
			
			// aapt resource value: 0x7f0206e8
			public const int xxxhdpi_0028_inp6_on = 2130839272;
			
			// aapt resource value: 0x7f0206e9
			public const int xxxhdpi_0028_play_off = 2130839273;
			
			// aapt resource value: 0x7f0206ea
			public const int xxxhdpi_0029_16bit_mode_on = 2130839274;
			
			// aapt resource value: 0x7f0206eb
			public const int xxxhdpi_0029_inp6_off = 2130839275;
			
			// aapt resource value: 0x7f0206ec
			public const int xxxhdpi_0030_16bit_mode_off = 2130839276;
			
			// aapt resource value: 0x7f0206ed
			public const int xxxhdpi_0030_7 = 2130839277;
			
			// aapt resource value: 0x7f0206ee
			public const int xxxhdpi_0031_16bit_mode_locked = 2130839278;
			
			// aapt resource value: 0x7f0206ef
			public const int xxxhdpi_0031_inp7_on = 2130839279;
			
			// aapt resource value: 0x7f0206f0
			public const int xxxhdpi_0032_12bit_mode_on = 2130839280;
			
			// aapt resource value: 0x7f0206f1
			public const int xxxhdpi_0032_inp7_off = 2130839281;
			
			// aapt resource value: 0x7f0206f2
			public const int xxxhdpi_0033_12bit_mode_off = 2130839282;
			
			// aapt resource value: 0x7f0206f3
			public const int xxxhdpi_0033_8 = 2130839283;
			
			// aapt resource value: 0x7f0206f4
			public const int xxxhdpi_0034_12bit_mode_locked = 2130839284;
			
			// aapt resource value: 0x7f0206f5
			public const int xxxhdpi_0034_inp8_on = 2130839285;
			
			// aapt resource value: 0x7f0206f6
			public const int xxxhdpi_0035_8bit_mode_on = 2130839286;
			
			// aapt resource value: 0x7f0206f7
			public const int xxxhdpi_0035_inp8_off = 2130839287;
			
			// aapt resource value: 0x7f0206f8
			public const int xxxhdpi_0036_8bit_mode_off = 2130839288;
			
			// aapt resource value: 0x7f0206f9
			public const int xxxhdpi_0036_9 = 2130839289;
			
			// aapt resource value: 0x7f0206fa
			public const int xxxhdpi_0037_inp9_on = 2130839290;
			
			// aapt resource value: 0x7f0206fb
			public const int xxxhdpi_0037_mode_bar = 2130839291;
			
			// aapt resource value: 0x7f0206fc
			public const int xxxhdpi_0038_assisted_on = 2130839292;
			
			// aapt resource value: 0x7f0206fd
			public const int xxxhdpi_0038_inp9_off = 2130839293;
			
			// aapt resource value: 0x7f0206fe
			public const int xxxhdpi_0039_assisted_off = 2130839294;
			
			// aapt resource value: 0x7f0206ff
			public const int xxxhdpi_0039_c = 2130839295;
			
			// aapt resource value: 0x7f020700
			public const int xxxhdpi_0040_inpc_on = 2130839296;
			
			// aapt resource value: 0x7f020701
			public const int xxxhdpi_0040_pure_on = 2130839297;
			
			// aapt resource value: 0x7f020702
			public const int xxxhdpi_0041_inpc_off = 2130839298;
			
			// aapt resource value: 0x7f020703
			public const int xxxhdpi_0041_pure_off = 2130839299;
			
			// aapt resource value: 0x7f020704
			public const int xxxhdpi_0042_0 = 2130839300;
			
			// aapt resource value: 0x7f020705
			public const int xxxhdpi_0042_insane_on = 2130839301;
			
			// aapt resource value: 0x7f020706
			public const int xxxhdpi_0043_inp0_on = 2130839302;
			
			// aapt resource value: 0x7f020707
			public const int xxxhdpi_0043_insane_off = 2130839303;
			
			// aapt resource value: 0x7f020708
			public const int xxxhdpi_0044_inp0_off = 2130839304;
			
			// aapt resource value: 0x7f020709
			public const int xxxhdpi_0044_start_on = 2130839305;
			
			// aapt resource value: 0x7f02070a
			public const int xxxhdpi_0045_enter = 2130839306;
			
			// aapt resource value: 0x7f02070b
			public const int xxxhdpi_0045_start_off = 2130839307;
			
			// aapt resource value: 0x7f02070c
			public const int xxxhdpi_0046_background_setup = 2130839308;
			
			// aapt resource value: 0x7f02070d
			public const int xxxhdpi_0046_inpenter_on = 2130839309;
			
			// aapt resource value: 0x7f02070e
			public const int xxxhdpi_0047_inpenter_off = 2130839310;
			
			// aapt resource value: 0x7f02070f
			public const int xxxhdpi_0047_oct_locked = 2130839311;
			
			// aapt resource value: 0x7f020710
			public const int xxxhdpi_0048_check_on = 2130839312;
			
			// aapt resource value: 0x7f020711
			public const int xxxhdpi_0048_hex_locked = 2130839313;
			
			// aapt resource value: 0x7f020712
			public const int xxxhdpi_0049_check_off = 2130839314;
			
			// aapt resource value: 0x7f020713
			public const int xxxhdpi_0049_insane_locked = 2130839315;
			
			// aapt resource value: 0x7f020714
			public const int xxxhdpi_0050_background_game = 2130839316;
			
			// aapt resource value: 0x7f020715
			public const int xxxhdpi_0050_oct_ico_locked = 2130839317;
			
			// aapt resource value: 0x7f020716
			public const int xxxhdpi_0051_hex_ico_locked = 2130839318;
			
			// aapt resource value: 0x7f020717
			public const int xxxhdpi_01_mute_ico = 2130839319;
			
			// aapt resource value: 0x7f020718
			public const int xxxhdpi_02_sound_ico = 2130839320;
			
			// aapt resource value: 0x7f020719
			public const int xxxhdpi_03_music_ico = 2130839321;
			
			// aapt resource value: 0x7f02071a
			public const int xxxhdpi__0000_inapp_on = 2130839322;
			
			// aapt resource value: 0x7f02071b
			public const int xxxhdpi__0001_inapp_off = 2130839323;
			
			// aapt resource value: 0x7f02071c
			public const int xxxhdpibc_icon = 2130839324;
			
			// aapt resource value: 0x7f02071d
			public const int xxxhdpicorners = 2130839325;
			
			// aapt resource value: 0x7f02071e
			public const int achievements = 2130839326;
			
			// aapt resource value: 0x7f02071f
			public const int achievements_12bit = 2130839327;
			
			// aapt resource value: 0x7f020720
			public const int achievements_16bit = 2130839328;
			
			// aapt resource value: 0x7f020721
			public const int achievements_24bit = 2130839329;
			
			// aapt resource value: 0x7f020722
			public const int achievements_32bit = 2130839330;
			
			// aapt resource value: 0x7f020723
			public const int achievements_32hex = 2130839331;
			
			// aapt resource value: 0x7f020724
			public const int achievements_32quat = 2130839332;
			
			// aapt resource value: 0x7f020725
			public const int achievements_8bit = 2130839333;
			
			// aapt resource value: 0x7f020726
			public const int achievements_swipe = 2130839334;
			
			// aapt resource value: 0x7f020727
			public const int achievements_tap = 2130839335;
			
			// aapt resource value: 0x7f020728
			public const int Button_guess = 2130839336;
			
			// aapt resource value: 0x7f020729
			public const int Button_guess_24 = 2130839337;
			
			// aapt resource value: 0x7f02072a
			public const int Button_guess_48 = 2130839338;
			
			// aapt resource value: 0x7f02072b
			public const int cloud = 2130839339;
			
			// aapt resource value: 0x7f02072c
			public const int cmdBurgerClose = 2130839340;
			
			// aapt resource value: 0x7f02072d
			public const int cmdBurgerOpen = 2130839341;
			
			// aapt resource value: 0x7f02072e
			public const int done_screen_flag = 2130839342;
			
			// aapt resource value: 0x7f02072f
			public const int educationlicence_ads = 2130839343;
			
			// aapt resource value: 0x7f020730
			public const int educationlicence_freeplay = 2130839344;
			
			// aapt resource value: 0x7f020731
			public const int educationlicence_numericalsystems = 2130839345;
			
			// aapt resource value: 0x7f020732
			public const int explain_drawable_no_explanation = 2130839346;
			
			// aapt resource value: 0x7f020733
			public const int explain_drawable_step0 = 2130839347;
			
			// aapt resource value: 0x7f020734
			public const int explain_drawable_step1 = 2130839348;
			
			// aapt resource value: 0x7f020735
			public const int explain_drawable_step2 = 2130839349;
			
			// aapt resource value: 0x7f020736
			public const int explain_drawable_step3 = 2130839350;
			
			// aapt resource value: 0x7f020737
			public const int explain_optimization_disabled = 2130839351;
			
			// aapt resource value: 0x7f020738
			public const int explain_optimization_enabled = 2130839352;
			
			// aapt resource value: 0x7f020739
			public const int explain_optimization_ignored = 2130839353;
			
			// aapt resource value: 0x7f02073a
			public const int explain_optimization_ignored_enabled = 2130839354;
			
			// aapt resource value: 0x7f02073b
			public const int guessit = 2130839355;
			
			// aapt resource value: 0x7f02073c
			public const int headline = 2130839356;
			
			// aapt resource value: 0x7f02073d
			public const int headline_active = 2130839357;
			
			// aapt resource value: 0x7f02073e
			public const int headline_inactive = 2130839358;
			
			// aapt resource value: 0x7f02073f
			public const int ic_launcher = 2130839359;
			
			// aapt resource value: 0x7f020740
			public const int ic_stat_notification = 2130839360;
			
			// aapt resource value: 0x7f020741
			public const int icon_audio_music = 2130839361;
			
			// aapt resource value: 0x7f020742
			public const int icon_audio_mute = 2130839362;
			
			// aapt resource value: 0x7f020743
			public const int icon_audio_sound = 2130839363;
			
			// aapt resource value: 0x7f020744
			public const int infinity_cards = 2130839364;
			
			// aapt resource value: 0x7f020745
			public const int newmemo = 2130839365;
			
			// aapt resource value: 0x7f020746
			public const int number_systems = 2130839366;
			
			// aapt resource value: 0x7f020747
			public const int optimize_off = 2130839367;
			
			// aapt resource value: 0x7f020748
			public const int purchase_base = 2130839368;
			
			// aapt resource value: 0x7f020749
			public const int splash0 = 2130839369;
			
			// aapt resource value: 0x7f02074a
			public const int splash1 = 2130839370;
			
			// aapt resource value: 0x7f02074b
			public const int splash2 = 2130839371;
			
			// aapt resource value: 0x7f02074c
			public const int splash3 = 2130839372;
			
			// aapt resource value: 0x7f02074d
			public const int splash4 = 2130839373;
			
			// aapt resource value: 0x7f02074e
			public const int splash5 = 2130839374;
			
			// aapt resource value: 0x7f02074f
			public const int splash6 = 2130839375;
			
			// aapt resource value: 0x7f020750
			public const int splash7 = 2130839376;
			
			// aapt resource value: 0x7f020751
			public const int splash_start = 2130839377;
			
			// aapt resource value: 0x7f020752
			public const int stats = 2130839378;
			
			// aapt resource value: 0x7f020753
			public const int step1 = 2130839379;
			
			// aapt resource value: 0x7f020754
			public const int step2 = 2130839380;
			
			// aapt resource value: 0x7f020755
			public const int step3 = 2130839381;
			
			// aapt resource value: 0x7f020756
			public const int step4 = 2130839382;
			
			// aapt resource value: 0x7f020757
			public const int step6 = 2130839383;
			
			// aapt resource value: 0x7f020758
			public const int toast_frame = 2130839384;
			
			// aapt resource value: 0x7f020759
			public const int result_ok = 2130839385;
			
			// aapt resource value: 0x7f02075a
			public const int result_wrong = 2130839386;
		}
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040008
			public const int alpha_show = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int alpha_hide = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int dialog_enter_right = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int dialog_exit_right = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int fade_in = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int fade_out = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int push_inside_top = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int push_outside_bottom = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int back_left_to_right_inner = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int back_left_to_right_outer = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int blink_animation_0 = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int blink_animation_1 = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int blink_animation_2 = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int fadein = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int fadein_hold = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int fadein_top = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int fadeout = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int fadeout_bottom = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int popup_hide = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int popup_show = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int pump_bottom_out_slow = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int pump_top_in_slow = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int slide_in_left = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int slide_in_right = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int slide_in_top = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int slide_out_bottom = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int slide_out_left = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int slide_out_right = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int spin_from_left = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int spin_to_left = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int switch_in_left = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int switch_in_right = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int switch_out_left = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int switch_out_right = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int textchange_in = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int textchange_out = 2130968619;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Animator
		{
			
			// aapt resource value: 0x7f050004
			public const int cancelDemoAnimation = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int shake_text = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int short_jump_animation = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int slide_in_left = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int slide_in_right = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int slide_out_left = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int slide_out_right = 2131034122;
			
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator()
			{
			}
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7f090000
			public const int TestActivityDevelopers = 2131296256;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f0b004c
			public const int end_result_equal = 2131427404;
			
			// aapt resource value: 0x7f0b0056
			public const int end_result_wrong = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int accent_color = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int achievement_progressbar_background = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int achievement_progressbar_background_locked = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int achievement_progressbar_foreground_complete = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int achievement_progressbar_foreground_incomplete = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int bit_active_light = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int bit_active_middle = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int bit_inactive = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int black = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int colorNeutralDark = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int font_grey = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int green_guess = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int grey = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int guess_dark = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int score_blue = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int SetupButtonActiveTextColor = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int SetupButtonNormalTextColor = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int textColor = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int textColorBlue = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int textColorInactive = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int textColorLocked = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int textColorWhite = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int white = 2131427437;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f0c0036
			public const int medium_letter_size = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int medium_text = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int base_padding = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int command_menu_font_size = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int font_size_secondlevel = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int font_size_valuelevel = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int fontsize_normal = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int LargeTextSize = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int ProgressTitleFontSize = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int SmallBodyFontSize = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int suggestionFragSegmentText = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int switcher_text_size_l = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int switcher_text_size_m = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int switcher_text_size_s = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int text_size_small = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int text_switcher_blue_font_size = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int textsize = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int textsize_larger = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int textsize_title = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int toastText = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int explain_hex_width = 2131492938;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0d0197
			public const int achievementOverlayInfoFragment = 2131558807;
			
			// aapt resource value: 0x7f0d0198
			public const int activeSystemMarker = 2131558808;
			
			// aapt resource value: 0x7f0d0199
			public const int ActivitySetup_AchievementPercentageView = 2131558809;
			
			// aapt resource value: 0x7f0d019a
			public const int Activitysetup_CommandAchievement = 2131558810;
			
			// aapt resource value: 0x7f0d019b
			public const int Activitysetup_CommandAudio = 2131558811;
			
			// aapt resource value: 0x7f0d019c
			public const int Activitysetup_CommandInfo = 2131558812;
			
			// aapt resource value: 0x7f0d019d
			public const int Activitysetup_CommandLeaderboard = 2131558813;
			
			// aapt resource value: 0x7f0d019e
			public const int Activitysetup_CommandLogin = 2131558814;
			
			// aapt resource value: 0x7f0d019f
			public const int ActivitySetup_CommandMenu = 2131558815;
			
			// aapt resource value: 0x7f0d01a0
			public const int ActivitySetup_CommandStart = 2131558816;
			
			// aapt resource value: 0x7f0d01a1
			public const int Activitysetup_CommandTutorial = 2131558817;
			
			// aapt resource value: 0x7f0d01a2
			public const int ActivitySetup_NavigationBar = 2131558818;
			
			// aapt resource value: 0x7f0d01a3
			public const int ActivitySetup_ProgressTitle = 2131558819;
			
			// aapt resource value: 0x7f0d01a4
			public const int ActivitySetup_ProgressView = 2131558820;
			
			// aapt resource value: 0x7f0d01a5
			public const int adRemovalHeadline = 2131558821;
			
			// aapt resource value: 0x7f0d01a6
			public const int adRemovalTextContainer = 2131558822;
			
			// aapt resource value: 0x7f0d01a7
			public const int adRemovalTextRootContainer = 2131558823;
			
			// aapt resource value: 0x7f0d01a8
			public const int allTime_button = 2131558824;
			
			// aapt resource value: 0x7f0d01a9
			public const int assistedButton = 2131558825;
			
			// aapt resource value: 0x7f0d01aa
			public const int backButton = 2131558826;
			
			// aapt resource value: 0x7f0d01ab
			public const int bestScoreLabel_1 = 2131558827;
			
			// aapt resource value: 0x7f0d01ac
			public const int bestScoreLabel_2 = 2131558828;
			
			// aapt resource value: 0x7f0d01ad
			public const int bestScoreText = 2131558829;
			
			// aapt resource value: 0x7f0d01ae
			public const int bin_1 = 2131558830;
			
			// aapt resource value: 0x7f0d01af
			public const int bin_1_Frame = 2131558831;
			
			// aapt resource value: 0x7f0d01b0
			public const int bin_2 = 2131558832;
			
			// aapt resource value: 0x7f0d01b1
			public const int bin_2_Frame = 2131558833;
			
			// aapt resource value: 0x7f0d01b2
			public const int bin_4 = 2131558834;
			
			// aapt resource value: 0x7f0d01b3
			public const int bin_4_Frame = 2131558835;
			
			// aapt resource value: 0x7f0d01b4
			public const int bin_8 = 2131558836;
			
			// aapt resource value: 0x7f0d01b5
			public const int bin_8_Frame = 2131558837;
			
			// aapt resource value: 0x7f0d01b6
			public const int bin_button = 2131558838;
			
			// aapt resource value: 0x7f0d01b7
			public const int binButton = 2131558839;
			
			// aapt resource value: 0x7f0d01b8
			public const int bit_length = 2131558840;
			
			// aapt resource value: 0x7f0d01b9
			public const int bitSelector = 2131558841;
			
			// aapt resource value: 0x7f0d01ba
			public const int bitSelectorLabel = 2131558842;
			
			// aapt resource value: 0x7f0d01bb
			public const int btClear = 2131558843;
			
			// aapt resource value: 0x7f0d01bc
			public const int btConsume = 2131558844;
			
			// aapt resource value: 0x7f0d01bd
			public const int btFinish = 2131558845;
			
			// aapt resource value: 0x7f0d01be
			public const int btn_contact_us = 2131558846;
			
			// aapt resource value: 0x7f0d01bf
			public const int btn_dismiss = 2131558847;
			
			// aapt resource value: 0x7f0d01c0
			public const int btn_dismissAll = 2131558848;
			
			// aapt resource value: 0x7f0d01c1
			public const int btn_restart = 2131558849;
			
			// aapt resource value: 0x7f0d01c2
			public const int btn_start = 2131558850;
			
			// aapt resource value: 0x7f0d01c3
			public const int button0 = 2131558851;
			
			// aapt resource value: 0x7f0d01c4
			public const int button01 = 2131558852;
			
			// aapt resource value: 0x7f0d01c5
			public const int button02 = 2131558853;
			
			// aapt resource value: 0x7f0d01c6
			public const int button03 = 2131558854;
			
			// aapt resource value: 0x7f0d01c7
			public const int button04 = 2131558855;
			
			// aapt resource value: 0x7f0d01c8
			public const int button05 = 2131558856;
			
			// aapt resource value: 0x7f0d01c9
			public const int button06 = 2131558857;
			
			// aapt resource value: 0x7f0d01ca
			public const int button07 = 2131558858;
			
			// aapt resource value: 0x7f0d01cb
			public const int button08 = 2131558859;
			
			// aapt resource value: 0x7f0d01cc
			public const int button09 = 2131558860;
			
			// aapt resource value: 0x7f0d01cd
			public const int button_credits = 2131558861;
			
			// aapt resource value: 0x7f0d01ce
			public const int button_interact = 2131558862;
			
			// aapt resource value: 0x7f0d01cf
			public const int button_learn = 2131558863;
			
			// aapt resource value: 0x7f0d01d0
			public const int button_privacy = 2131558864;
			
			// aapt resource value: 0x7f0d01d1
			public const int button_support = 2131558865;
			
			// aapt resource value: 0x7f0d01d2
			public const int button_upselling = 2131558866;
			
			// aapt resource value: 0x7f0d01d3
			public const int buttonCheck = 2131558867;
			
			// aapt resource value: 0x7f0d01d4
			public const int buttonDel = 2131558868;
			
			// aapt resource value: 0x7f0d01d5
			public const int buttonEnter = 2131558869;
			
			// aapt resource value: 0x7f0d01d6
			public const int cancel = 2131558870;
			
			// aapt resource value: 0x7f0d01d7
			public const int CbAlwaysSucceed = 2131558871;
			
			// aapt resource value: 0x7f0d01d8
			public const int CbEasyAchievement = 2131558872;
			
			// aapt resource value: 0x7f0d01d9
			public const int CbForceValue = 2131558873;
			
			// aapt resource value: 0x7f0d01da
			public const int CbFreeplay = 2131558874;
			
			// aapt resource value: 0x7f0d01db
			public const int CbIncreaseScore = 2131558875;
			
			// aapt resource value: 0x7f0d01dc
			public const int CbResetAll = 2131558876;
			
			// aapt resource value: 0x7f0d01dd
			public const int confirmBtn = 2131558877;
			
			// aapt resource value: 0x7f0d01de
			public const int Content = 2131558878;
			
			// aapt resource value: 0x7f0d01df
			public const int content1 = 2131558879;
			
			// aapt resource value: 0x7f0d01e0
			public const int content2 = 2131558880;
			
			// aapt resource value: 0x7f0d01e1
			public const int content3 = 2131558881;
			
			// aapt resource value: 0x7f0d01e2
			public const int cv_explain_box = 2131558882;
			
			// aapt resource value: 0x7f0d01e3
			public const int demo_cancel_button = 2131558883;
			
			// aapt resource value: 0x7f0d01e4
			public const int describingText = 2131558884;
			
			// aapt resource value: 0x7f0d01e5
			public const int digits12_button = 2131558885;
			
			// aapt resource value: 0x7f0d01e6
			public const int digits16_button = 2131558886;
			
			// aapt resource value: 0x7f0d01e7
			public const int digits24_button = 2131558887;
			
			// aapt resource value: 0x7f0d01e8
			public const int digits32_button = 2131558888;
			
			// aapt resource value: 0x7f0d01e9
			public const int digits8_button = 2131558889;
			
			// aapt resource value: 0x7f0d01ea
			public const int digits_layout = 2131558890;
			
			// aapt resource value: 0x7f0d01eb
			public const int DynamicInfoContent = 2131558891;
			
			// aapt resource value: 0x7f0d01ec
			public const int educationActivity_closeButton = 2131558892;
			
			// aapt resource value: 0x7f0d01ed
			public const int educationActivity_dialogSpinnerText = 2131558893;
			
			// aapt resource value: 0x7f0d01ee
			public const int educationActivity_dialogText = 2131558894;
			
			// aapt resource value: 0x7f0d01ef
			public const int educationActivity_licenceListView = 2131558895;
			
			// aapt resource value: 0x7f0d01f0
			public const int educationActivity_progressbar_bottom = 2131558896;
			
			// aapt resource value: 0x7f0d01f1
			public const int educationActivity_sortOutButton = 2131558897;
			
			// aapt resource value: 0x7f0d01f2
			public const int educationActivity_text_failed = 2131558898;
			
			// aapt resource value: 0x7f0d01f3
			public const int educationActivity_text_title = 2131558899;
			
			// aapt resource value: 0x7f0d01f4
			public const int educationStudentActivity_applyButton = 2131558900;
			
			// aapt resource value: 0x7f0d01f5
			public const int educationStudentActivity_closeButton = 2131558901;
			
			// aapt resource value: 0x7f0d01f6
			public const int educationStudentActivity_dialogEnterText = 2131558902;
			
			// aapt resource value: 0x7f0d01f7
			public const int educationStudentActivity_editCodeText1 = 2131558903;
			
			// aapt resource value: 0x7f0d01f8
			public const int educationStudentActivity_editCodeText2 = 2131558904;
			
			// aapt resource value: 0x7f0d01f9
			public const int educationStudentActivity_pasteButton = 2131558905;
			
			// aapt resource value: 0x7f0d01fa
			public const int educationStudentActivity_text_title = 2131558906;
			
			// aapt resource value: 0x7f0d01fb
			public const int etForceValue = 2131558907;
			
			// aapt resource value: 0x7f0d01fc
			public const int etScore = 2131558908;
			
			// aapt resource value: 0x7f0d01fd
			public const int explanationStepsView = 2131558909;
			
			// aapt resource value: 0x7f0d01fe
			public const int FirstCategoryEmailInput = 2131558910;
			
			// aapt resource value: 0x7f0d01ff
			public const int FirstCategoryEmailInputLayout = 2131558911;
			
			// aapt resource value: 0x7f0d0200
			public const int FirstCategoryEmailSubmit = 2131558912;
			
			// aapt resource value: 0x7f0d0201
			public const int FirstCategoryIntroductionText = 2131558913;
			
			// aapt resource value: 0x7f0d0202
			public const int FirstCategoryLayout = 2131558914;
			
			// aapt resource value: 0x7f0d0203
			public const int FirstCategoryText = 2131558915;
			
			// aapt resource value: 0x7f0d0204
			public const int forwardButton = 2131558916;
			
			// aapt resource value: 0x7f0d0205
			public const int forwardExplanationButton = 2131558917;
			
			// aapt resource value: 0x7f0d0206
			public const int forwwardLayout = 2131558918;
			
			// aapt resource value: 0x7f0d0207
			public const int fullyAssisted_button = 2131558919;
			
			// aapt resource value: 0x7f0d0208
			public const int guess_type = 2131558920;
			
			// aapt resource value: 0x7f0d0209
			public const int guessLayout = 2131558921;
			
			// aapt resource value: 0x7f0d020a
			public const int hex_button = 2131558922;
			
			// aapt resource value: 0x7f0d020b
			public const int hexButton = 2131558923;
			
			// aapt resource value: 0x7f0d020c
			public const int hexExplanation = 2131558924;
			
			// aapt resource value: 0x7f0d020d
			public const int highscoreLayout = 2131558925;
			
			// aapt resource value: 0x7f0d020e
			public const int ibBackButton = 2131558926;
			
			// aapt resource value: 0x7f0d020f
			public const int ibBackwardButton = 2131558927;
			
			// aapt resource value: 0x7f0d0210
			public const int ibForwardButton = 2131558928;
			
			// aapt resource value: 0x7f0d0211
			public const int imagelink_credits = 2131558929;
			
			// aapt resource value: 0x7f0d0212
			public const int imagelink_interact = 2131558930;
			
			// aapt resource value: 0x7f0d0213
			public const int imagelink_learn = 2131558931;
			
			// aapt resource value: 0x7f0d0214
			public const int imagelink_privacy = 2131558932;
			
			// aapt resource value: 0x7f0d0215
			public const int imagelink_support = 2131558933;
			
			// aapt resource value: 0x7f0d0216
			public const int imagelink_upselling = 2131558934;
			
			// aapt resource value: 0x7f0d0217
			public const int imv_bitsUnlocked = 2131558935;
			
			// aapt resource value: 0x7f0d0218
			public const int imv_inputMethod = 2131558936;
			
			// aapt resource value: 0x7f0d0219
			public const int informationsHeadline = 2131558937;
			
			// aapt resource value: 0x7f0d021a
			public const int informationsText = 2131558938;
			
			// aapt resource value: 0x7f0d021b
			public const int informationsTextScrollView = 2131558939;
			
			// aapt resource value: 0x7f0d021c
			public const int input_method = 2131558940;
			
			// aapt resource value: 0x7f0d021d
			public const int inputFragmentContainer = 2131558941;
			
			// aapt resource value: 0x7f0d021e
			public const int inputMethodSelection_textView = 2131558942;
			
			// aapt resource value: 0x7f0d021f
			public const int insane_button = 2131558943;
			
			// aapt resource value: 0x7f0d0220
			public const int insaneButton = 2131558944;
			
			// aapt resource value: 0x7f0d0221
			public const int ivTutorialSteps = 2131558945;
			
			// aapt resource value: 0x7f0d0222
			public const int labelSimple = 2131558946;
			
			// aapt resource value: 0x7f0d0223
			public const int labelSimpleWrite = 2131558947;
			
			// aapt resource value: 0x7f0d0224
			public const int labelSmartphone = 2131558948;
			
			// aapt resource value: 0x7f0d0225
			public const int laTutorialContent = 2131558949;
			
			// aapt resource value: 0x7f0d0226
			public const int layout_commandbuttons = 2131558950;
			
			// aapt resource value: 0x7f0d0227
			public const int leaderboard_close_button = 2131558951;
			
			// aapt resource value: 0x7f0d0228
			public const int leaderboard_description = 2131558952;
			
			// aapt resource value: 0x7f0d0229
			public const int leaderboard_list = 2131558953;
			
			// aapt resource value: 0x7f0d022a
			public const int leaderboard_overlaytext = 2131558954;
			
			// aapt resource value: 0x7f0d022b
			public const int leaderboard_own_button = 2131558955;
			
			// aapt resource value: 0x7f0d022c
			public const int leaderboard_player_name = 2131558956;
			
			// aapt resource value: 0x7f0d022d
			public const int leaderboard_point_value = 2131558957;
			
			// aapt resource value: 0x7f0d022e
			public const int leaderboard_rank = 2131558958;
			
			// aapt resource value: 0x7f0d022f
			public const int leaderboard_top10_button = 2131558959;
			
			// aapt resource value: 0x7f0d0230
			public const int licenceView_codeText = 2131558960;
			
			// aapt resource value: 0x7f0d0231
			public const int licenceView_dateText = 2131558961;
			
			// aapt resource value: 0x7f0d0232
			public const int licenceView_licenceImage = 2131558962;
			
			// aapt resource value: 0x7f0d0233
			public const int licenceView_shareButton = 2131558963;
			
			// aapt resource value: 0x7f0d0234
			public const int licenceView_usedText = 2131558964;
			
			// aapt resource value: 0x7f0d0235
			public const int line_to_hex = 2131558965;
			
			// aapt resource value: 0x7f0d0236
			public const int line_to_insane = 2131558966;
			
			// aapt resource value: 0x7f0d0237
			public const int line_to_pure = 2131558967;
			
			// aapt resource value: 0x7f0d0238
			public const int line_to_quat = 2131558968;
			
			// aapt resource value: 0x7f0d0239
			public const int linearLayoutCenter = 2131558969;
			
			// aapt resource value: 0x7f0d023a
			public const int LinearLayoutScoreBoard = 2131558970;
			
			// aapt resource value: 0x7f0d023b
			public const int linearLayoutSF12 = 2131558971;
			
			// aapt resource value: 0x7f0d023c
			public const int linearLayoutSF34 = 2131558972;
			
			// aapt resource value: 0x7f0d023d
			public const int linearLayoutSF56 = 2131558973;
			
			// aapt resource value: 0x7f0d023e
			public const int linearLayoutSF78 = 2131558974;
			
			// aapt resource value: 0x7f0d023f
			public const int mainBitValue0Container = 2131558975;
			
			// aapt resource value: 0x7f0d0240
			public const int mainBitValue1Container = 2131558976;
			
			// aapt resource value: 0x7f0d0241
			public const int mainLayout = 2131558977;
			
			// aapt resource value: 0x7f0d0242
			public const int noButton = 2131558978;
			
			// aapt resource value: 0x7f0d0243
			public const int notOkImage = 2131558979;
			
			// aapt resource value: 0x7f0d0244
			public const int okButton = 2131558980;
			
			// aapt resource value: 0x7f0d0245
			public const int okImage = 2131558981;
			
			// aapt resource value: 0x7f0d0246
			public const int optimizeBtn = 2131558982;
			
			// aapt resource value: 0x7f0d0247
			public const int optimizeInfoBtn = 2131558983;
			
			// aapt resource value: 0x7f0d0248
			public const int player_label = 2131558984;
			
			// aapt resource value: 0x7f0d0249
			public const int product_container = 2131558985;
			
			// aapt resource value: 0x7f0d024a
			public const int productView = 2131558986;
			
			// aapt resource value: 0x7f0d024b
			public const int productView_imageView = 2131558987;
			
			// aapt resource value: 0x7f0d024c
			public const int productView_productDescription = 2131558988;
			
			// aapt resource value: 0x7f0d024d
			public const int productView_productPrice = 2131558989;
			
			// aapt resource value: 0x7f0d024e
			public const int productView_productTitle = 2131558990;
			
			// aapt resource value: 0x7f0d024f
			public const int progresAchBackground = 2131558991;
			
			// aapt resource value: 0x7f0d0250
			public const int progresAchBorderOnly = 2131558992;
			
			// aapt resource value: 0x7f0d0251
			public const int progresAchForeground = 2131558993;
			
			// aapt resource value: 0x7f0d0252
			public const int progresCornerParent = 2131558994;
			
			// aapt resource value: 0x7f0d0253
			public const int progress12Input = 2131558995;
			
			// aapt resource value: 0x7f0d0254
			public const int progress12Normal = 2131558996;
			
			// aapt resource value: 0x7f0d0255
			public const int progress12Smart = 2131558997;
			
			// aapt resource value: 0x7f0d0256
			public const int progress16Input = 2131558998;
			
			// aapt resource value: 0x7f0d0257
			public const int progress16Normal = 2131558999;
			
			// aapt resource value: 0x7f0d0258
			public const int progress16Smart = 2131559000;
			
			// aapt resource value: 0x7f0d0259
			public const int progress24Input = 2131559001;
			
			// aapt resource value: 0x7f0d025a
			public const int progress24Normal = 2131559002;
			
			// aapt resource value: 0x7f0d025b
			public const int progress24Smart = 2131559003;
			
			// aapt resource value: 0x7f0d025c
			public const int progress32Input = 2131559004;
			
			// aapt resource value: 0x7f0d025d
			public const int progress32Normal = 2131559005;
			
			// aapt resource value: 0x7f0d025e
			public const int progress32Smart = 2131559006;
			
			// aapt resource value: 0x7f0d025f
			public const int progress8Input = 2131559007;
			
			// aapt resource value: 0x7f0d0260
			public const int progress8Normal = 2131559008;
			
			// aapt resource value: 0x7f0d0261
			public const int progress8Smart = 2131559009;
			
			// aapt resource value: 0x7f0d0262
			public const int progressText = 2131559010;
			
			// aapt resource value: 0x7f0d0263
			public const int ptv = 2131559011;
			
			// aapt resource value: 0x7f0d0264
			public const int purchase_fragment_floatingtext = 2131559012;
			
			// aapt resource value: 0x7f0d0265
			public const int purchase_fragment_progressbar = 2131559013;
			
			// aapt resource value: 0x7f0d0266
			public const int purchaseBillingMessage = 2131559014;
			
			// aapt resource value: 0x7f0d0267
			public const int purchaseButton = 2131559015;
			
			// aapt resource value: 0x7f0d0268
			public const int purchaseCancelButton = 2131559016;
			
			// aapt resource value: 0x7f0d0269
			public const int purchaseConnectingProgress = 2131559017;
			
			// aapt resource value: 0x7f0d026a
			public const int purchaseHeadline = 2131559018;
			
			// aapt resource value: 0x7f0d026b
			public const int purchaseItemContainer = 2131559019;
			
			// aapt resource value: 0x7f0d026c
			public const int purchaseItemDescription = 2131559020;
			
			// aapt resource value: 0x7f0d026d
			public const int purchaseItemImage = 2131559021;
			
			// aapt resource value: 0x7f0d026e
			public const int purchaseItemPrice = 2131559022;
			
			// aapt resource value: 0x7f0d026f
			public const int purchaseItemTitle = 2131559023;
			
			// aapt resource value: 0x7f0d0270
			public const int purchaseProgress = 2131559024;
			
			// aapt resource value: 0x7f0d0271
			public const int purchaseSubHeadline = 2131559025;
			
			// aapt resource value: 0x7f0d0272
			public const int pure_button = 2131559026;
			
			// aapt resource value: 0x7f0d0273
			public const int pureButton = 2131559027;
			
			// aapt resource value: 0x7f0d0274
			public const int qat_button = 2131559028;
			
			// aapt resource value: 0x7f0d0275
			public const int qatButton = 2131559029;
			
			// aapt resource value: 0x7f0d0276
			public const int rateUsConfirmSubComponent = 2131559030;
			
			// aapt resource value: 0x7f0d0277
			public const int rateUsFeedback = 2131559031;
			
			// aapt resource value: 0x7f0d0278
			public const int rateusLater = 2131559032;
			
			// aapt resource value: 0x7f0d0279
			public const int rateusLikeIt = 2131559033;
			
			// aapt resource value: 0x7f0d027a
			public const int rateUsMailAddressContainer = 2131559034;
			
			// aapt resource value: 0x7f0d027b
			public const int rateUsMailMessage = 2131559035;
			
			// aapt resource value: 0x7f0d027c
			public const int rateUsMainComponent = 2131559036;
			
			// aapt resource value: 0x7f0d027d
			public const int rateusMessage = 2131559037;
			
			// aapt resource value: 0x7f0d027e
			public const int rateusNever = 2131559038;
			
			// aapt resource value: 0x7f0d027f
			public const int rateusSubmit = 2131559039;
			
			// aapt resource value: 0x7f0d0280
			public const int rateusTitle = 2131559040;
			
			// aapt resource value: 0x7f0d0281
			public const int rateusWell = 2131559041;
			
			// aapt resource value: 0x7f0d0282
			public const int ResultLayout = 2131559042;
			
			// aapt resource value: 0x7f0d0283
			public const int resultMarker12 = 2131559043;
			
			// aapt resource value: 0x7f0d0284
			public const int resultMarker16 = 2131559044;
			
			// aapt resource value: 0x7f0d0285
			public const int resultMarker24 = 2131559045;
			
			// aapt resource value: 0x7f0d0286
			public const int resultMarker32 = 2131559046;
			
			// aapt resource value: 0x7f0d0287
			public const int resultMarker8 = 2131559047;
			
			// aapt resource value: 0x7f0d0288
			public const int resultValueTextSwitcher = 2131559048;
			
			// aapt resource value: 0x7f0d0289
			public const int rewindExplanationButton = 2131559049;
			
			// aapt resource value: 0x7f0d028a
			public const int SecondCategoryAdvice = 2131559050;
			
			// aapt resource value: 0x7f0d028b
			public const int SecondCategoryLayout = 2131559051;
			
			// aapt resource value: 0x7f0d028c
			public const int SecondCategoryText = 2131559052;
			
			// aapt resource value: 0x7f0d028d
			public const int segment_bin_digit_0 = 2131559053;
			
			// aapt resource value: 0x7f0d028e
			public const int segment_bin_digit_1 = 2131559054;
			
			// aapt resource value: 0x7f0d028f
			public const int segment_bin_digit_2 = 2131559055;
			
			// aapt resource value: 0x7f0d0290
			public const int segment_bin_digit_3 = 2131559056;
			
			// aapt resource value: 0x7f0d0291
			public const int segment_bin_result = 2131559057;
			
			// aapt resource value: 0x7f0d0292
			public const int segment_hex_value_0 = 2131559058;
			
			// aapt resource value: 0x7f0d0293
			public const int segment_hex_value_1 = 2131559059;
			
			// aapt resource value: 0x7f0d0294
			public const int segment_hex_value_3 = 2131559060;
			
			// aapt resource value: 0x7f0d0295
			public const int splashImage = 2131559061;
			
			// aapt resource value: 0x7f0d0296
			public const int studentResponseContent = 2131559062;
			
			// aapt resource value: 0x7f0d0297
			public const int studentResponseHeadline = 2131559063;
			
			// aapt resource value: 0x7f0d0298
			public const int studentResponseImage = 2131559064;
			
			// aapt resource value: 0x7f0d0299
			public const int studentResponseProgressBar = 2131559065;
			
			// aapt resource value: 0x7f0d029a
			public const int Subtitle = 2131559066;
			
			// aapt resource value: 0x7f0d029b
			public const int subTitle = 2131559067;
			
			// aapt resource value: 0x7f0d029c
			public const int systemButtonBin = 2131559068;
			
			// aapt resource value: 0x7f0d029d
			public const int systemButtonHex = 2131559069;
			
			// aapt resource value: 0x7f0d029e
			public const int systemButtonQat = 2131559070;
			
			// aapt resource value: 0x7f0d029f
			public const int systemGrid = 2131559071;
			
			// aapt resource value: 0x7f0d02a0
			public const int systemSelection_textView = 2131559072;
			
			// aapt resource value: 0x7f0d02a1
			public const int textEndResult = 2131559073;
			
			// aapt resource value: 0x7f0d02a2
			public const int textGuessingResult = 2131559074;
			
			// aapt resource value: 0x7f0d02a3
			public const int TextSwitcherBestScoreLabel2 = 2131559075;
			
			// aapt resource value: 0x7f0d02a4
			public const int textSwitcherValues = 2131559076;
			
			// aapt resource value: 0x7f0d02a5
			public const int TextViewBestScore = 2131559077;
			
			// aapt resource value: 0x7f0d02a6
			public const int TextViewBestScoreLabel1 = 2131559078;
			
			// aapt resource value: 0x7f0d02a7
			public const int ThirdCategoryAdvice = 2131559079;
			
			// aapt resource value: 0x7f0d02a8
			public const int ThirdCategoryLayout = 2131559080;
			
			// aapt resource value: 0x7f0d02a9
			public const int ThirdCategoryText = 2131559081;
			
			// aapt resource value: 0x7f0d02aa
			public const int thisWeek_button = 2131559082;
			
			// aapt resource value: 0x7f0d02ab
			public const int time_label = 2131559083;
			
			// aapt resource value: 0x7f0d02ac
			public const int timeFrameSelection_textView = 2131559084;
			
			// aapt resource value: 0x7f0d02ad
			public const int TitleText = 2131559085;
			
			// aapt resource value: 0x7f0d02ae
			public const int titleView = 2131559086;
			
			// aapt resource value: 0x7f0d02af
			public const int today_button = 2131559087;
			
			// aapt resource value: 0x7f0d02b0
			public const int ts0 = 2131559088;
			
			// aapt resource value: 0x7f0d02b1
			public const int ts1 = 2131559089;
			
			// aapt resource value: 0x7f0d02b2
			public const int ts2 = 2131559090;
			
			// aapt resource value: 0x7f0d02b3
			public const int ts3 = 2131559091;
			
			// aapt resource value: 0x7f0d02b4
			public const int ts4 = 2131559092;
			
			// aapt resource value: 0x7f0d02b5
			public const int ts5 = 2131559093;
			
			// aapt resource value: 0x7f0d02b6
			public const int ts6 = 2131559094;
			
			// aapt resource value: 0x7f0d02b7
			public const int ts7 = 2131559095;
			
			// aapt resource value: 0x7f0d02b8
			public const int ts8 = 2131559096;
			
			// aapt resource value: 0x7f0d02b9
			public const int tsNext = 2131559097;
			
			// aapt resource value: 0x7f0d02ba
			public const int tsUnderTitle = 2131559098;
			
			// aapt resource value: 0x7f0d02bb
			public const int tvAchievementsText = 2131559099;
			
			// aapt resource value: 0x7f0d02bc
			public const int tvAddTipText = 2131559100;
			
			// aapt resource value: 0x7f0d02bd
			public const int tvCategory = 2131559101;
			
			// aapt resource value: 0x7f0d02be
			public const int tvDiscount = 2131559102;
			
			// aapt resource value: 0x7f0d02bf
			public const int tvDisplayBinaryText = 2131559103;
			
			// aapt resource value: 0x7f0d02c0
			public const int tvEntertrainingText = 2131559104;
			
			// aapt resource value: 0x7f0d02c1
			public const int tvFreeplayText = 2131559105;
			
			// aapt resource value: 0x7f0d02c2
			public const int tvHighscoreText = 2131559106;
			
			// aapt resource value: 0x7f0d02c3
			public const int tvMusicText = 2131559107;
			
			// aapt resource value: 0x7f0d02c4
			public const int tvNavigationText = 2131559108;
			
			// aapt resource value: 0x7f0d02c5
			public const int tvRateUs = 2131559109;
			
			// aapt resource value: 0x7f0d02c6
			public const int tvSoundText = 2131559110;
			
			// aapt resource value: 0x7f0d02c7
			public const int tvTapForwardBackward = 2131559111;
			
			// aapt resource value: 0x7f0d02c8
			public const int tvTutorialTapText = 2131559112;
			
			// aapt resource value: 0x7f0d02c9
			public const int unlockInformation = 2131559113;
			
			// aapt resource value: 0x7f0d02ca
			public const int valueBaseBin = 2131559114;
			
			// aapt resource value: 0x7f0d02cb
			public const int viewTestStart = 2131559115;
			
			// aapt resource value: 0x7f0d02cc
			public const int win_explainOptimizationButton = 2131559116;
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030039
			public const int AchievementGrid = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int AchievementOverlayInfoFragment = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int activity_setup = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int AdRemovalFragment = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int AdRemovalText = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int EducationActivity = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int EducationLicenceView = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int EducationStudentActivity = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int EducationStudentResponseDialog = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int fragment_explanation_bin = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int fragment_explanation_hex = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int Fragment_Setup_Mode = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int GuessExplainFragmentQaternary = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int keyboardfrag = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int leaderboard = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int leaderboard_item_layout = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int ProgressFragment = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int ProgressFragmentAchievement = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int purchase = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int purchase_item = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int PurchaseItemView = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int rateus = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int result_summary = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int ResultContent = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int ScoreBoardElement = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int segment_bin = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int segment_hex = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int Splash = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int suggestionfrag = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int Test = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int Tutorial = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int views_highscore = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int views_informations = 2130903129;
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f07000b
			public const int achievement = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int bc_five = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int bc_four_old = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int bc_fourteen = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int bc_one = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int bc_three_old = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int click_main = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int click_second = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int correct_guess = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int wrong_guess = 2131165204;
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f08014b
			public const int achievement_base_binary = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public const int achievement_base_hexadecimal = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public const int achievement_base_quarternary = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public const int achievement_content_all_mode_alert_1 = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public const int achievement_content_all_mode_alert_2 = 2131231055;
			
			// aapt resource value: 0x7f080150
			public const int achievement_content_digits_and_bits_first_time = 2131231056;
			
			// aapt resource value: 0x7f080151
			public const int achievement_content_digits_and_bits_not_first_time = 2131231057;
			
			// aapt resource value: 0x7f080152
			public const int achievement_content_input_method_first_time = 2131231058;
			
			// aapt resource value: 0x7f080153
			public const int achievement_content_input_method_not_first_time = 2131231059;
			
			// aapt resource value: 0x7f080154
			public const int achievement_content_input_method_shop_hint1 = 2131231060;
			
			// aapt resource value: 0x7f080155
			public const int achievement_content_input_method_shop_hint2 = 2131231061;
			
			// aapt resource value: 0x7f080156
			public const int achievement_guessFromButton__buttons = 2131231062;
			
			// aapt resource value: 0x7f080157
			public const int achievement_guessFromButton__immediate = 2131231063;
			
			// aapt resource value: 0x7f080158
			public const int achievement_guessFromButton__keyboard = 2131231064;
			
			// aapt resource value: 0x7f080159
			public const int achievement_guessFromButtonPlus__buttons = 2131231065;
			
			// aapt resource value: 0x7f08015a
			public const int achievement_guessFromButtonPlus__immediate = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public const int achievement_guessFromButtonPlus__keyboard = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public const int achievement_guessToButton__buttons = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public const int achievement_guessToButton__immediate = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public const int achievement_guessToButton__keyboard = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public const int achievement_guessToButtonPlus__buttons = 2131231071;
			
			// aapt resource value: 0x7f080160
			public const int achievement_guessToButtonPlus__immediate = 2131231072;
			
			// aapt resource value: 0x7f080161
			public const int achievement_guessToButtonPlus__keyboard = 2131231073;
			
			// aapt resource value: 0x7f080162
			public const int achievement_guessvalue__buttons = 2131231074;
			
			// aapt resource value: 0x7f080163
			public const int achievement_guessvalue__immediate = 2131231075;
			
			// aapt resource value: 0x7f080164
			public const int achievement_guessvalue__keyboard = 2131231076;
			
			// aapt resource value: 0x7f080165
			public const int achievement_guessvaluePlus__buttons = 2131231077;
			
			// aapt resource value: 0x7f080166
			public const int achievement_guessvaluePlus__immediate = 2131231078;
			
			// aapt resource value: 0x7f080167
			public const int achievement_guessvaluePlus__keyboard = 2131231079;
			
			// aapt resource value: 0x7f080168
			public const int achievement_inputmethod_arrows = 2131231080;
			
			// aapt resource value: 0x7f080169
			public const int achievement_inputmethod_dropdown = 2131231081;
			
			// aapt resource value: 0x7f08016a
			public const int achievement_inputmethod_number = 2131231082;
			
			// aapt resource value: 0x7f08016b
			public const int achievement_memory__buttons = 2131231083;
			
			// aapt resource value: 0x7f08016c
			public const int achievement_memory__immediate = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public const int achievement_memory__keyboard = 2131231085;
			
			// aapt resource value: 0x7f08016e
			public const int achievement_minus__buttons = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public const int achievement_minus__immediate = 2131231087;
			
			// aapt resource value: 0x7f080170
			public const int achievement_minus__keyboard = 2131231088;
			
			// aapt resource value: 0x7f080171
			public const int achievement_nonPositionalMemory__buttons = 2131231089;
			
			// aapt resource value: 0x7f080172
			public const int achievement_nonPositionalMemory__immediate = 2131231090;
			
			// aapt resource value: 0x7f080173
			public const int achievement_nonPositionalMemory__keyboard = 2131231091;
			
			// aapt resource value: 0x7f080174
			public const int achievement_nonpositionalminus__buttons = 2131231092;
			
			// aapt resource value: 0x7f080175
			public const int achievement_nonpositionalminus__immediate = 2131231093;
			
			// aapt resource value: 0x7f080176
			public const int achievement_nonpositionalminus__keyboard = 2131231094;
			
			// aapt resource value: 0x7f080177
			public const int achievement_nonpositionalplus__buttons = 2131231095;
			
			// aapt resource value: 0x7f080178
			public const int achievement_nonpositionalplus__immediate = 2131231096;
			
			// aapt resource value: 0x7f080179
			public const int achievement_nonpositionalplus__keyboard = 2131231097;
			
			// aapt resource value: 0x7f08017a
			public const int achievement_plus__buttons = 2131231098;
			
			// aapt resource value: 0x7f08017b
			public const int achievement_plus__immediate = 2131231099;
			
			// aapt resource value: 0x7f08017c
			public const int achievement_plus__keyboard = 2131231100;
			
			// aapt resource value: 0x7f08017d
			public const int achievement_sizeprefix = 2131231101;
			
			// aapt resource value: 0x7f08017e
			public const int achievement_sortInMemory__buttons = 2131231102;
			
			// aapt resource value: 0x7f08017f
			public const int achievement_sortInMemory__immediate = 2131231103;
			
			// aapt resource value: 0x7f080180
			public const int achievement_sortInMemory__keyboard = 2131231104;
			
			// aapt resource value: 0x7f080181
			public const int achievement_sortInMinus__immediate = 2131231105;
			
			// aapt resource value: 0x7f080182
			public const int achievement_sortInMinus__keyboard = 2131231106;
			
			// aapt resource value: 0x7f080183
			public const int achievement_sortInMinus_buttons = 2131231107;
			
			// aapt resource value: 0x7f080184
			public const int achievement_sortInPlus__buttons = 2131231108;
			
			// aapt resource value: 0x7f080185
			public const int achievement_sortInPlus__immediate = 2131231109;
			
			// aapt resource value: 0x7f080186
			public const int achievement_sortInPlus__keyboard = 2131231110;
			
			// aapt resource value: 0x7f080187
			public const int achievement_unlocked_subtitle = 2131231111;
			
			// aapt resource value: 0x7f080188
			public const int achievementActivity = 2131231112;
			
			// aapt resource value: 0x7f080189
			public const int analytics_result_screen = 2131231113;
			
			// aapt resource value: 0x7f08018a
			public const int analytics_screen_intro = 2131231114;
			
			// aapt resource value: 0x7f08018b
			public const int analytics_screen_nameinapppurchase = 2131231115;
			
			// aapt resource value: 0x7f08018c
			public const int best_score_all_time = 2131231116;
			
			// aapt resource value: 0x7f08018d
			public const int best_score_this_week = 2131231117;
			
			// aapt resource value: 0x7f08018e
			public const int best_score_today = 2131231118;
			
			// aapt resource value: 0x7f08018f
			public const int best_scores_label_all_time = 2131231119;
			
			// aapt resource value: 0x7f080190
			public const int best_scores_label_this_month = 2131231120;
			
			// aapt resource value: 0x7f080191
			public const int best_scores_label_this_week = 2131231121;
			
			// aapt resource value: 0x7f080192
			public const int button_no = 2131231122;
			
			// aapt resource value: 0x7f080193
			public const int categories_check_introduction = 2131231123;
			
			// aapt resource value: 0x7f080194
			public const int categories_check_introduction_done = 2131231124;
			
			// aapt resource value: 0x7f080195
			public const int categories_check_introduction_send_button = 2131231125;
			
			// aapt resource value: 0x7f080196
			public const int categories_check_introduction_sending = 2131231126;
			
			// aapt resource value: 0x7f080197
			public const int categories_check_introduction_server_error = 2131231127;
			
			// aapt resource value: 0x7f080198
			public const int categories_check_introduction_wrong_email = 2131231128;
			
			// aapt resource value: 0x7f080199
			public const int contact_us_address = 2131231129;
			
			// aapt resource value: 0x7f08019a
			public const int contact_us_subject = 2131231130;
			
			// aapt resource value: 0x7f08019b
			public const int contact_us_text = 2131231131;
			
			// aapt resource value: 0x7f08019c
			public const int credits_info_text = 2131231132;
			
			// aapt resource value: 0x7f08019d
			public const int detail_incorrect_info = 2131231133;
			
			// aapt resource value: 0x7f08019e
			public const int detail_new_highscore = 2131231134;
			
			// aapt resource value: 0x7f08019f
			public const int EducationActivityScreenName = 2131231135;
			
			// aapt resource value: 0x7f0801a0
			public const int EducationStudentActivityScreenName = 2131231136;
			
			// aapt resource value: 0x7f0801a1
			public const int eductionActivity_error = 2131231137;
			
			// aapt resource value: 0x7f0801a2
			public const int eductionActivity_licencesNotAvailableText = 2131231138;
			
			// aapt resource value: 0x7f0801a3
			public const int eductionActivity_spinnerDescription = 2131231139;
			
			// aapt resource value: 0x7f0801a4
			public const int eductionActivity_studentEditText = 2131231140;
			
			// aapt resource value: 0x7f0801a5
			public const int email_url = 2131231141;
			
			// aapt resource value: 0x7f0801a6
			public const int error_purchase = 2131231142;
			
			// aapt resource value: 0x7f0801a7
			public const int error_purchase_already_available = 2131231143;
			
			// aapt resource value: 0x7f0801a8
			public const int error_purchase_billing_available = 2131231144;
			
			// aapt resource value: 0x7f0801a9
			public const int error_purchase_cancelled = 2131231145;
			
			// aapt resource value: 0x7f0801aa
			public const int error_purchase_not_available = 2131231146;
			
			// aapt resource value: 0x7f0801ab
			public const int errorInappBillingErrorType0 = 2131231147;
			
			// aapt resource value: 0x7f0801ac
			public const int errorInappBillingErrorType1 = 2131231148;
			
			// aapt resource value: 0x7f0801ad
			public const int errorInappBillingErrorType2 = 2131231149;
			
			// aapt resource value: 0x7f0801ae
			public const int errorInappBillingProcessingError = 2131231150;
			
			// aapt resource value: 0x7f0801af
			public const int errorInappOnGetProductsError = 2131231151;
			
			// aapt resource value: 0x7f0801b0
			public const int errorInappOnInValidOwnedItemsBundleReturned = 2131231152;
			
			// aapt resource value: 0x7f0801b1
			public const int errorInappPurchaseFailedvalidation = 2131231153;
			
			// aapt resource value: 0x7f0801b2
			public const int explain_final_bin = 2131231154;
			
			// aapt resource value: 0x7f0801b3
			public const int explain_final_hex = 2131231155;
			
			// aapt resource value: 0x7f0801b4
			public const int explain_level1_bin = 2131231156;
			
			// aapt resource value: 0x7f0801b5
			public const int explain_level1_hex = 2131231157;
			
			// aapt resource value: 0x7f0801b6
			public const int explain_level2_bin = 2131231158;
			
			// aapt resource value: 0x7f0801b7
			public const int explain_level2_hex = 2131231159;
			
			// aapt resource value: 0x7f0801b8
			public const int explain_level3_bin = 2131231160;
			
			// aapt resource value: 0x7f0801b9
			public const int explain_level3_hex = 2131231161;
			
			// aapt resource value: 0x7f0801ba
			public const int explain_optimization_final_bin = 2131231162;
			
			// aapt resource value: 0x7f0801bb
			public const int explain_optimization_level1_1 = 2131231163;
			
			// aapt resource value: 0x7f0801bc
			public const int explain_optimization_level2_1 = 2131231164;
			
			// aapt resource value: 0x7f0801bd
			public const int explain_optimization_level3_1 = 2131231165;
			
			// aapt resource value: 0x7f0801be
			public const int explain_toast_optimization_disabled = 2131231166;
			
			// aapt resource value: 0x7f0801bf
			public const int explain_toast_optimization_enabled = 2131231167;
			
			// aapt resource value: 0x7f0801c0
			public const int explainColor = 2131231168;
			
			// aapt resource value: 0x7f0801c1
			public const int fully_assisted = 2131231169;
			
			// aapt resource value: 0x7f0801c2
			public const int ga_fragment_category = 2131231170;
			
			// aapt resource value: 0x7f0801c3
			public const int game_timer_format_base = 2131231171;
			
			// aapt resource value: 0x7f0801c4
			public const int game_timer_format_hrs = 2131231172;
			
			// aapt resource value: 0x7f0801c5
			public const int game_timer_preview = 2131231173;
			
			// aapt resource value: 0x7f0801c6
			public const int GuessActivity = 2131231174;
			
			// aapt resource value: 0x7f0801c7
			public const int guesserrorbigger10 = 2131231175;
			
			// aapt resource value: 0x7f0801c8
			public const int infos = 2131231176;
			
			// aapt resource value: 0x7f0801c9
			public const int input_method = 2131231177;
			
			// aapt resource value: 0x7f0801ca
			public const int interact_info_text = 2131231178;
			
			// aapt resource value: 0x7f0801cb
			public const int itemPurchaseAlreadyOwnedText = 2131231179;
			
			// aapt resource value: 0x7f0801cc
			public const int itemPurchaseCanceledText = 2131231180;
			
			// aapt resource value: 0x7f0801cd
			public const int itemPurchaseErrorText = 2131231181;
			
			// aapt resource value: 0x7f0801ce
			public const int itemPurchaseSuccessText = 2131231182;
			
			// aapt resource value: 0x7f0801cf
			public const int leaderboardActivity = 2131231183;
			
			// aapt resource value: 0x7f0801d0
			public const int learn_info_text = 2131231184;
			
			// aapt resource value: 0x7f0801d1
			public const int notification_locked = 2131231185;
			
			// aapt resource value: 0x7f0801d2
			public const int notification_title = 2131231186;
			
			// aapt resource value: 0x7f0801d3
			public const int notification_unlocked = 2131231187;
			
			// aapt resource value: 0x7f0801d4
			public const int player = 2131231188;
			
			// aapt resource value: 0x7f0801d5
			public const int privacy_info = 2131231189;
			
			// aapt resource value: 0x7f0801d6
			public const int purchase_connecting = 2131231190;
			
			// aapt resource value: 0x7f0801d7
			public const int purchase_failed_alreadyowned = 2131231191;
			
			// aapt resource value: 0x7f0801d8
			public const int purchase_failed_cancelled = 2131231192;
			
			// aapt resource value: 0x7f0801d9
			public const int purchase_failed_unknown = 2131231193;
			
			// aapt resource value: 0x7f0801da
			public const int purchase_successful = 2131231194;
			
			// aapt resource value: 0x7f0801db
			public const int purchaseFragmentLoadingText = 2131231195;
			
			// aapt resource value: 0x7f0801dc
			public const int quat = 2131231196;
			
			// aapt resource value: 0x7f0801dd
			public const int rateus_developeremail = 2131231197;
			
			// aapt resource value: 0x7f0801de
			public const int rateus_feedbackemailSubject = 2131231198;
			
			// aapt resource value: 0x7f0801df
			public const int rateus_openmarkettoast = 2131231199;
			
			// aapt resource value: 0x7f0801e0
			public const int remove_ads = 2131231200;
			
			// aapt resource value: 0x7f0801e1
			public const int remove_ads_referal_text = 2131231201;
			
			// aapt resource value: 0x7f0801e2
			public const int screen_name_tutorial = 2131231202;
			
			// aapt resource value: 0x7f0801e3
			public const int selected_segment1 = 2131231203;
			
			// aapt resource value: 0x7f0801e4
			public const int selected_segment2 = 2131231204;
			
			// aapt resource value: 0x7f0801e5
			public const int selected_segment3 = 2131231205;
			
			// aapt resource value: 0x7f0801e6
			public const int selected_segment4 = 2131231206;
			
			// aapt resource value: 0x7f0801e7
			public const int Setup_AssistedButton = 2131231207;
			
			// aapt resource value: 0x7f0801e8
			public const int Setup_InsaneButton = 2131231208;
			
			// aapt resource value: 0x7f0801e9
			public const int Setup_PureButton = 2131231209;
			
			// aapt resource value: 0x7f0801ea
			public const int SetupActivity = 2131231210;
			
			// aapt resource value: 0x7f0801eb
			public const int SetupInputAssisedToastMsg = 2131231211;
			
			// aapt resource value: 0x7f0801ec
			public const int SetupInputInsaneToastMsg = 2131231212;
			
			// aapt resource value: 0x7f0801ed
			public const int SetupInputPureToastMsg = 2131231213;
			
			// aapt resource value: 0x7f0801ee
			public const int share_new_highscore = 2131231214;
			
			// aapt resource value: 0x7f0801ef
			public const int shared_prefs = 2131231215;
			
			// aapt resource value: 0x7f0801f0
			public const int signed_out = 2131231216;
			
			// aapt resource value: 0x7f0801f1
			public const int solveachievement_suffix = 2131231217;
			
			// aapt resource value: 0x7f0801f2
			public const int student_get_achievements = 2131231218;
			
			// aapt resource value: 0x7f0801f3
			public const int student_get_memo = 2131231219;
			
			// aapt resource value: 0x7f0801f4
			public const int student_get_stats = 2131231220;
			
			// aapt resource value: 0x7f0801f5
			public const int student_response_fail_connection = 2131231221;
			
			// aapt resource value: 0x7f0801f6
			public const int student_response_fail_expired = 2131231222;
			
			// aapt resource value: 0x7f0801f7
			public const int student_response_fail_headline = 2131231223;
			
			// aapt resource value: 0x7f0801f8
			public const int student_response_fail_invalid = 2131231224;
			
			// aapt resource value: 0x7f0801f9
			public const int student_response_fail_used = 2131231225;
			
			// aapt resource value: 0x7f0801fa
			public const int student_response_success_headline = 2131231226;
			
			// aapt resource value: 0x7f0801fb
			public const int student_response_success_subline = 2131231227;
			
			// aapt resource value: 0x7f0801fc
			public const int support_info = 2131231228;
			
			// aapt resource value: 0x7f0801fd
			public const int system = 2131231229;
			
			// aapt resource value: 0x7f0801fe
			public const int time = 2131231230;
			
			// aapt resource value: 0x7f0801ff
			public const int time_frame = 2131231231;
			
			// aapt resource value: 0x7f080200
			public const int title_GuessActivity = 2131231232;
			
			// aapt resource value: 0x7f080201
			public const int tutorial1 = 2131231233;
			
			// aapt resource value: 0x7f080202
			public const int tutorial2 = 2131231234;
			
			// aapt resource value: 0x7f080203
			public const int tutorial3 = 2131231235;
			
			// aapt resource value: 0x7f080204
			public const int tutorial4 = 2131231236;
			
			// aapt resource value: 0x7f080205
			public const int tutorial5 = 2131231237;
			
			// aapt resource value: 0x7f080206
			public const int tutorial_achievement_text = 2131231238;
			
			// aapt resource value: 0x7f080207
			public const int tutorial_add_tip = 2131231239;
			
			// aapt resource value: 0x7f080208
			public const int tutorial_display_binary_text = 2131231240;
			
			// aapt resource value: 0x7f080209
			public const int tutorial_entertraining_text = 2131231241;
			
			// aapt resource value: 0x7f08020a
			public const int tutorial_freeplay_text = 2131231242;
			
			// aapt resource value: 0x7f08020b
			public const int tutorial_highscore_text = 2131231243;
			
			// aapt resource value: 0x7f08020c
			public const int tutorial_music_text = 2131231244;
			
			// aapt resource value: 0x7f08020d
			public const int tutorial_navigation = 2131231245;
			
			// aapt resource value: 0x7f08020e
			public const int tutorial_next = 2131231246;
			
			// aapt resource value: 0x7f08020f
			public const int tutorial_sound_text = 2131231247;
			
			// aapt resource value: 0x7f080210
			public const int tutorial_start = 2131231248;
			
			// aapt resource value: 0x7f080211
			public const int tutorial_start_text = 2131231249;
			
			// aapt resource value: 0x7f080212
			public const int unlock_next_one = 2131231250;
			
			// aapt resource value: 0x7f080213
			public const int unlock_next_two = 2131231251;
			
			// aapt resource value: 0x7f080214
			public const int unlock_system = 2131231252;
			
			// aapt resource value: 0x7f080215
			public const int upselling_info_text = 2131231253;
			
			// aapt resource value: 0x7f080216
			public const int ValFragmentPageView = 2131231254;
			
			// aapt resource value: 0x7f080217
			public const int best_scores_label_today = 2131231255;
			
			// aapt resource value: 0x7f080218
			public const int licence_server_url = 2131231256;
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f060000
			public const int global_tracker = 2131099648;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
