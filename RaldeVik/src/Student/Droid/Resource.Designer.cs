#pragma warning disable 1591

namespace RaldeVik.Student.Droid
{
	
	
	/// <summary>
	///  Resource 类，它将在构建项目时自动生成。
	/// </summary>
	public partial class Resource
	{
		
		public class Color
		{
			
			// aapt resource value: 0x7f0a0076
			public const int GreyWhite = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int _1e000000 = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int _26000000 = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int _30000000 = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int _4d000000 = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int _80000000 = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int _99000000 = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int _b2000000 = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int _c0000000 = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int _cc000000 = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int _ccffffff = 2131361920;
			
			// aapt resource value: 0x7f0a0081
			public const int _ff00E8F8 = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int _ff141623 = 2131361922;
			
			// aapt resource value: 0x7f0a00e7
			public const int abc_background_cache_hint_selector_material_dark = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int abc_background_cache_hint_selector_material_light = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int abc_btn_colored_borderless_text_material = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int abc_btn_colored_text_material = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int abc_color_highlight_material = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int abc_hint_foreground_material_dark = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int abc_hint_foreground_material_light = 2131362029;
			
			// aapt resource value: 0x7f0a002b
			public const int abc_input_method_navigation_guard = 2131361835;
			
			// aapt resource value: 0x7f0a00ee
			public const int abc_primary_text_disable_only_material_dark = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int abc_primary_text_disable_only_material_light = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int abc_primary_text_material_dark = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int abc_primary_text_material_light = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int abc_search_url_text = 2131362034;
			
			// aapt resource value: 0x7f0a002c
			public const int abc_search_url_text_normal = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int abc_search_url_text_pressed = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int abc_search_url_text_selected = 2131361838;
			
			// aapt resource value: 0x7f0a00f3
			public const int abc_secondary_text_material_dark = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int abc_secondary_text_material_light = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int abc_tint_btn_checkable = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int abc_tint_default = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int abc_tint_edittext = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int abc_tint_seek_thumb = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int abc_tint_spinner = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int abc_tint_switch_track = 2131362042;
			
			// aapt resource value: 0x7f0a00da
			public const int accent = 2131362010;
			
			// aapt resource value: 0x7f0a002f
			public const int accent_material_dark = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int accent_material_light = 2131361840;
			
			// aapt resource value: 0x7f0a0083
			public const int action_bar_black_title_1f1f1f = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int action_bar_black_title_color = 2131361924;
			
			// aapt resource value: 0x7f0a0031
			public const int background_floating_material_dark = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int background_floating_material_light = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int background_material_dark = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int background_material_light = 2131361844;
			
			// aapt resource value: 0x7f0a0085
			public const int black = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int black_alpha_60 = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int black_opacity_15 = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int black_opacity_20 = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int black_opacity_30 = 2131361929;
			
			// aapt resource value: 0x7f0a008a
			public const int black_opacity_50 = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int black_opacity_60 = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int black_opacity_70 = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int black_opacity_75 = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int black_opacity_80 = 2131361934;
			
			// aapt resource value: 0x7f0a0035
			public const int bright_foreground_disabled_material_dark = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int bright_foreground_disabled_material_light = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int bright_foreground_inverse_material_dark = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int bright_foreground_inverse_material_light = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int bright_foreground_material_dark = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int bright_foreground_material_light = 2131361850;
			
			// aapt resource value: 0x7f0a0000
			public const int browser_actions_bg_grey = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int browser_actions_divider_color = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int browser_actions_text_color = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int browser_actions_title_color = 2131361795;
			
			// aapt resource value: 0x7f0a003b
			public const int button_material_dark = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int button_material_light = 2131361852;
			
			// aapt resource value: 0x7f0a00de
			public const int cardBodyColor = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int cardShadowColor_1 = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int cardShadowColor_2 = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int cardShadowColor_3 = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int cardShadowColor_4 = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int cardShadowColor_5 = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int cardShadowColor_6 = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int cardShadowColor_7 = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int cardShadowColor_8 = 2131362022;
			
			// aapt resource value: 0x7f0a0065
			public const int cardview_dark_background = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int cardview_light_background = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int cardview_shadow_end_color = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int cardview_shadow_start_color = 2131361896;
			
			// aapt resource value: 0x7f0a008f
			public const int color_1a1a1a = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int color_222222 = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int color_333333 = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int color_5F83F6 = 2131361938;
			
			// aapt resource value: 0x7f0a0093
			public const int color_5F83F6_alpha_80 = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int color_5c88ef = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int color_5f83f6 = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int color_7ed321 = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int color_7f111111 = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int color_999999 = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int color_aaaaaa_content_text = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int color_activity_blue_bg = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int color_b3b3b3 = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int color_background = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int color_black_000000_88_transparent = 2131361949;
			
			// aapt resource value: 0x7f0a009e
			public const int color_black_333333 = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int color_black_333333_90_transparent = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int color_black_b3000000 = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int color_black_ff333333 = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int color_black_ff666666 = 2131361954;
			
			// aapt resource value: 0x7f0a00a3
			public const int color_black_ff999999 = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int color_blue_0888ff = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int color_cccccc = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int color_d5d5d5 = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int color_eeeeee = 2131361959;
			
			// aapt resource value: 0x7f0a00a8
			public const int color_f1f1f2 = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int color_gray_bfc2c5 = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int color_gray_cbd0d8 = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int color_gray_d9d9d9 = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int color_green_00d3a9 = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int color_green_01d9ae = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int color_green_disable = 2131361966;
			
			// aapt resource value: 0x7f0a00fb
			public const int color_green_text_view_selector = 2131362043;
			
			// aapt resource value: 0x7f0a00af
			public const int color_grey_555555 = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int color_grey_999999 = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int color_grey_ababab = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int color_grey_eaeaea = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int color_message_default_bg = 2131361971;
			
			// aapt resource value: 0x7f0a00fc
			public const int color_picker_preview_selector = 2131362044;
			
			// aapt resource value: 0x7f0a00b4
			public const int color_red_ccfa3c55 = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int color_split_line_cccccc = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int color_split_line_d9d9d9 = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int color_yellow_796413 = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int color_yellow_b39729 = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int contact_letter_idx_bg = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int contact_list_hover = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int contact_search_hit = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int contacts_letters_color = 2131361980;
			
			// aapt resource value: 0x7f0a0073
			public const int default_circle_indicator_fill_color = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int default_circle_indicator_page_color = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int default_circle_indicator_stroke_color = 2131361909;
			
			// aapt resource value: 0x7f0a0018
			public const int design_bottom_navigation_shadow_color = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int design_default_color_primary = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int design_default_color_primary_dark = 2131361818;
			
			// aapt resource value: 0x7f0a00fd
			public const int design_error = 2131362045;
			
			// aapt resource value: 0x7f0a001b
			public const int design_fab_shadow_end_color = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int design_fab_shadow_mid_color = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int design_fab_shadow_start_color = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int design_fab_stroke_end_inner_color = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int design_fab_stroke_end_outer_color = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int design_fab_stroke_top_inner_color = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int design_fab_stroke_top_outer_color = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int design_snackbar_background_color = 2131361826;
			
			// aapt resource value: 0x7f0a00fe
			public const int design_tint_password_toggle = 2131362046;
			
			// aapt resource value: 0x7f0a003d
			public const int dim_foreground_disabled_material_dark = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int dim_foreground_disabled_material_light = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int dim_foreground_material_dark = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int dim_foreground_material_light = 2131361856;
			
			// aapt resource value: 0x7f0a00dd
			public const int entry_background = 2131362013;
			
			// aapt resource value: 0x7f0a0041
			public const int error_color_material_dark = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int error_color_material_light = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int foreground_material_dark = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int foreground_material_light = 2131361860;
			
			// aapt resource value: 0x7f0a00bd
			public const int global_bg = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int gray7 = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int green_4DC0A4 = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int grey = 2131361984;
			
			// aapt resource value: 0x7f0a0045
			public const int highlighted_text_material_dark = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int highlighted_text_material_light = 2131361862;
			
			// aapt resource value: 0x7f0a00c1
			public const int im_list_select_hover = 2131361985;
			
			// aapt resource value: 0x7f0a00ff
			public const int image_checked_color_selector = 2131362047;
			
			// aapt resource value: 0x7f0a00c2
			public const int input_panel_text_color_757572 = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int item_hover = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int left_ball_color = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int light = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int main_bg_color = 2131361990;
			
			// aapt resource value: 0x7f0a0047
			public const int material_blue_grey_800 = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int material_blue_grey_900 = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int material_blue_grey_950 = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int material_deep_teal_200 = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int material_deep_teal_500 = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int material_grey_100 = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int material_grey_300 = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int material_grey_50 = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int material_grey_600 = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int material_grey_800 = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int material_grey_850 = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int material_grey_900 = 2131361874;
			
			// aapt resource value: 0x7f0a0004
			public const int mr_cast_meta_black_scrim = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int mr_cast_meta_default_background = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int mr_cast_meta_default_text_color = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int mr_cast_progressbar_background_dark = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int mr_cast_progressbar_background_light = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int mr_cast_progressbar_progress_and_thumb_dark = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mr_cast_progressbar_progress_and_thumb_light = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int mr_cast_route_divider_dark = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int mr_cast_route_divider_light = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int mr_dynamic_dialog_background_dark = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int mr_dynamic_dialog_background_light = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int mr_dynamic_dialog_header_text_color_dark = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int mr_dynamic_dialog_header_text_color_light = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int mr_dynamic_dialog_icon_dark = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int mr_dynamic_dialog_icon_light = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int mr_dynamic_dialog_route_text_color_dark = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int mr_dynamic_dialog_route_text_color_light = 2131361812;
			
			// aapt resource value: 0x7f0a0100
			public const int mtrl_bottom_nav_colored_item_tint = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int mtrl_bottom_nav_item_tint = 2131362049;
			
			// aapt resource value: 0x7f0a0023
			public const int mtrl_btn_bg_color_disabled = 2131361827;
			
			// aapt resource value: 0x7f0a0102
			public const int mtrl_btn_bg_color_selector = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int mtrl_btn_ripple_color = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int mtrl_btn_stroke_color_selector = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int mtrl_btn_text_btn_ripple_color = 2131362053;
			
			// aapt resource value: 0x7f0a0024
			public const int mtrl_btn_text_color_disabled = 2131361828;
			
			// aapt resource value: 0x7f0a0106
			public const int mtrl_btn_text_color_selector = 2131362054;
			
			// aapt resource value: 0x7f0a0025
			public const int mtrl_btn_transparent_bg_color = 2131361829;
			
			// aapt resource value: 0x7f0a0107
			public const int mtrl_chip_background_color = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int mtrl_chip_close_icon_tint = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int mtrl_chip_ripple_color = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int mtrl_chip_text_color = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int mtrl_fab_ripple_color = 2131362059;
			
			// aapt resource value: 0x7f0a0026
			public const int mtrl_scrim_color = 2131361830;
			
			// aapt resource value: 0x7f0a010c
			public const int mtrl_tabs_colored_ripple_color = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int mtrl_tabs_icon_color_selector = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int mtrl_tabs_icon_color_selector_colored = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int mtrl_tabs_legacy_text_color_selector = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int mtrl_tabs_ripple_color = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int mtrl_text_btn_text_color_selector = 2131362065;
			
			// aapt resource value: 0x7f0a0027
			public const int mtrl_textinput_default_box_stroke_color = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int mtrl_textinput_disabled_color = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int mtrl_textinput_filled_box_default_background_color = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int mtrl_textinput_hovered_box_stroke_color = 2131361834;
			
			// aapt resource value: 0x7f0a0069
			public const int notification_action_color_filter = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int notification_icon_bg_color = 2131361898;
			
			// aapt resource value: 0x7f0a0015
			public const int notification_material_background_media_default_color = 2131361813;
			
			// aapt resource value: 0x7f0a00c7
			public const int press_mask = 2131361991;
			
			// aapt resource value: 0x7f0a00d8
			public const int primary = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int primaryDark = 2131362009;
			
			// aapt resource value: 0x7f0a0053
			public const int primary_dark_material_dark = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int primary_dark_material_light = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int primary_material_dark = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int primary_material_light = 2131361878;
			
			// aapt resource value: 0x7f0a0016
			public const int primary_text_default_material_dark = 2131361814;
			
			// aapt resource value: 0x7f0a0057
			public const int primary_text_default_material_light = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int primary_text_disabled_material_dark = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int primary_text_disabled_material_light = 2131361881;
			
			// aapt resource value: 0x7f0a00c8
			public const int right_ball_color = 2131361992;
			
			// aapt resource value: 0x7f0a005a
			public const int ripple_material_dark = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int ripple_material_light = 2131361883;
			
			// aapt resource value: 0x7f0a00c9
			public const int robot_link_element_text_blue = 2131361993;
			
			// aapt resource value: 0x7f0a0017
			public const int secondary_text_default_material_dark = 2131361815;
			
			// aapt resource value: 0x7f0a005c
			public const int secondary_text_default_material_light = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int secondary_text_disabled_material_dark = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int secondary_text_disabled_material_light = 2131361886;
			
			// aapt resource value: 0x7f0a00dc
			public const int splash_background = 2131362012;
			
			// aapt resource value: 0x7f0a00ca
			public const int split_line_grey_color_d9d9d9 = 2131361994;
			
			// aapt resource value: 0x7f0a005f
			public const int switch_thumb_disabled_material_dark = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int switch_thumb_disabled_material_light = 2131361888;
			
			// aapt resource value: 0x7f0a0112
			public const int switch_thumb_material_dark = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int switch_thumb_material_light = 2131362067;
			
			// aapt resource value: 0x7f0a0061
			public const int switch_thumb_normal_material_dark = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int switch_thumb_normal_material_light = 2131361890;
			
			// aapt resource value: 0x7f0a00cb
			public const int title_color_01d9ae = 2131361995;
			
			// aapt resource value: 0x7f0a0063
			public const int tooltip_background_dark = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int tooltip_background_light = 2131361892;
			
			// aapt resource value: 0x7f0a00cc
			public const int transparent = 2131361996;
			
			// aapt resource value: 0x7f0a006b
			public const int vpi__background_holo_dark = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int vpi__background_holo_light = 2131361900;
			
			// aapt resource value: 0x7f0a006f
			public const int vpi__bright_foreground_disabled_holo_dark = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int vpi__bright_foreground_disabled_holo_light = 2131361904;
			
			// aapt resource value: 0x7f0a006d
			public const int vpi__bright_foreground_holo_dark = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int vpi__bright_foreground_holo_light = 2131361902;
			
			// aapt resource value: 0x7f0a0071
			public const int vpi__bright_foreground_inverse_holo_dark = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int vpi__bright_foreground_inverse_holo_light = 2131361906;
			
			// aapt resource value: 0x7f0a00cd
			public const int white = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int white_alpha_10 = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int white_alpha_15 = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int white_alpha_20 = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int white_alpha_23 = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int white_alpha_30 = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int white_alpha_45 = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int white_alpha_5 = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int white_alpha_50 = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int white_alpha_60 = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int white_opacity_80 = 2131362007;
			
			// aapt resource value: 0x7f0a00db
			public const int window_background = 2131362011;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
	}
}
#pragma warning restore 1591
#pragma warning disable 1591

namespace RaldeVik.Student.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int avatar_student = 2130837504;
			
			public const int form_edittext = 2130837505;
			
			public const int ic_app_logo = 2130837506;
			
			public const int push_notify = 2130837507;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			public const int ALT = 2131689623;
			
			public const int BaseQuickAdapter_databinding_support = 2131689547;
			
			public const int BaseQuickAdapter_dragging_support = 2131689548;
			
			public const int BaseQuickAdapter_swiping_support = 2131689549;
			
			public const int BaseQuickAdapter_viewholder_support = 2131689550;
			
			public const int CTRL = 2131689624;
			
			public const int FUNCTION = 2131689625;
			
			public const int META = 2131689626;
			
			public const int SHIFT = 2131689627;
			
			public const int SYM = 2131689628;
			
			public const int accessibility_action_clickable_span = 2131689500;
			
			public const int accessibility_custom_action_0 = 2131689501;
			
			public const int accessibility_custom_action_1 = 2131689502;
			
			public const int accessibility_custom_action_10 = 2131689503;
			
			public const int accessibility_custom_action_11 = 2131689504;
			
			public const int accessibility_custom_action_12 = 2131689505;
			
			public const int accessibility_custom_action_13 = 2131689506;
			
			public const int accessibility_custom_action_14 = 2131689507;
			
			public const int accessibility_custom_action_15 = 2131689508;
			
			public const int accessibility_custom_action_16 = 2131689509;
			
			public const int accessibility_custom_action_17 = 2131689510;
			
			public const int accessibility_custom_action_18 = 2131689511;
			
			public const int accessibility_custom_action_19 = 2131689512;
			
			public const int accessibility_custom_action_2 = 2131689513;
			
			public const int accessibility_custom_action_20 = 2131689514;
			
			public const int accessibility_custom_action_21 = 2131689515;
			
			public const int accessibility_custom_action_22 = 2131689516;
			
			public const int accessibility_custom_action_23 = 2131689517;
			
			public const int accessibility_custom_action_24 = 2131689518;
			
			public const int accessibility_custom_action_25 = 2131689519;
			
			public const int accessibility_custom_action_26 = 2131689520;
			
			public const int accessibility_custom_action_27 = 2131689521;
			
			public const int accessibility_custom_action_28 = 2131689522;
			
			public const int accessibility_custom_action_29 = 2131689523;
			
			public const int accessibility_custom_action_3 = 2131689524;
			
			public const int accessibility_custom_action_30 = 2131689525;
			
			public const int accessibility_custom_action_31 = 2131689526;
			
			public const int accessibility_custom_action_4 = 2131689527;
			
			public const int accessibility_custom_action_5 = 2131689528;
			
			public const int accessibility_custom_action_6 = 2131689529;
			
			public const int accessibility_custom_action_7 = 2131689530;
			
			public const int accessibility_custom_action_8 = 2131689531;
			
			public const int accessibility_custom_action_9 = 2131689532;
			
			public const int account_log = 2131689962;
			
			public const int action0 = 2131690121;
			
			public const int action_bar = 2131689684;
			
			public const int action_bar_activity_content = 2131689480;
			
			public const int action_bar_container = 2131689683;
			
			public const int action_bar_left_clickable_textview = 2131689796;
			
			public const int action_bar_right_clickable_textview = 2131689797;
			
			public const int action_bar_root = 2131689679;
			
			public const int action_bar_spinner = 2131689481;
			
			public const int action_bar_subtitle = 2131689649;
			
			public const int action_bar_title = 2131689648;
			
			public const int action_container = 2131690118;
			
			public const int action_context_bar = 2131689685;
			
			public const int action_divider = 2131690125;
			
			public const int action_image = 2131690119;
			
			public const int action_menu_divider = 2131689482;
			
			public const int action_menu_presenter = 2131689483;
			
			public const int action_mode_bar = 2131689681;
			
			public const int action_mode_bar_stub = 2131689680;
			
			public const int action_mode_close_button = 2131689650;
			
			public const int action_search = 2131690153;
			
			public const int action_text = 2131690120;
			
			public const int actionbar_menu = 2131690104;
			
			public const int actions = 2131690134;
			
			public const int actionsLayout = 2131689978;
			
			public const int actions_page_indicator = 2131689980;
			
			public const int activity_chooser_view_content = 2131689651;
			
			public const int @add = 2131689603;
			
			public const int add_btn = 2131689959;
			
			public const int alertTitle = 2131689670;
			
			public const int all = 2131689637;
			
			public const int always = 2131689629;
			
			public const int announce_content = 2131689844;
			
			public const int announce_create_time = 2131689843;
			
			public const int announce_title = 2131689841;
			
			public const int app_bar_layout = 2131689700;
			
			public const int @async = 2131689638;
			
			public const int audioRecord = 2131689990;
			
			public const int audioTextSwitchLayout = 2131689988;
			
			public const int auto = 2131689587;
			
			public const int background = 2131689883;
			
			public const int barrier = 2131689573;
			
			public const int beginning = 2131689621;
			
			public const int blocking = 2131689639;
			
			public const int bottom = 2131689559;
			
			public const int bottomLine = 2131689909;
			
			public const int bottom_bar = 2131689824;
			
			public const int bottom_line = 2131690077;
			
			public const int bottomtab_navarea = 2131689715;
			
			public const int bottomtab_tabbar = 2131689716;
			
			public const int browser_actions_header_text = 2131689718;
			
			public const int browser_actions_menu_item_icon = 2131689721;
			
			public const int browser_actions_menu_item_text = 2131689720;
			
			public const int browser_actions_menu_items = 2131689719;
			
			public const int browser_actions_menu_view = 2131689717;
			
			public const int btnAlSelected = 2131689920;
			
			public const int btnSelect = 2131689921;
			
			public const int btn_back = 2131689814;
			
			public const int btn_cancel = 2131689954;
			
			public const int btn_ok = 2131689822;
			
			public const int buttonAudioMessage = 2131689986;
			
			public const int buttonMoreFuntionInText = 2131689992;
			
			public const int buttonPanel = 2131689657;
			
			public const int buttonSendMessage = 2131689993;
			
			public const int buttonTextMessage = 2131689987;
			
			public const int button_capture = 2131689806;
			
			public const int button_capture_bg = 2131689805;
			
			public const int button_capture_wrapper = 2131689804;
			
			public const int camera = 2131689827;
			
			public const int camera_preview = 2131689801;
			
			public const int camera_tip = 2131689803;
			
			public const int cancel_action = 2131690122;
			
			public const int cancel_btn = 2131690102;
			
			public const int cb_check = 2131689833;
			
			public const int cb_origin = 2131689826;
			
			public const int center = 2131689586;
			
			public const int center_horizontal = 2131689591;
			
			public const int center_vertical = 2131689592;
			
			public const int chains = 2131689574;
			
			public const int checkbox = 2131689677;
			
			public const int @checked = 2131690147;
			
			public const int choose_all = 2131689837;
			
			public const int choose_item = 2131689952;
			
			public const int choose_list = 2131689825;
			
			public const int chronometer = 2131690130;
			
			public const int circle = 2131689644;
			
			public const int clear_btn = 2131689961;
			
			public const int clip_horizontal = 2131689634;
			
			public const int clip_vertical = 2131689635;
			
			public const int collapseActionView = 2131689630;
			
			public const int comment_cancel = 2131689710;
			
			public const int comment_text = 2131689709;
			
			public const int confirm = 2131689816;
			
			public const int contactCountText = 2131689910;
			
			public const int contact_list_view = 2131689903;
			
			public const int contact_loading_frame = 2131689907;
			
			public const int contact_select_area = 2131689922;
			
			public const int contact_select_area_grid = 2131689923;
			
			public const int contact_select_area_head = 2131689900;
			
			public const int contact_select_area_image = 2131689901;
			
			public const int contact_select_back = 2131689919;
			
			public const int contactsLayout = 2131689917;
			
			public const int contacts_item_desc = 2131689916;
			
			public const int contacts_item_head = 2131689912;
			
			public const int contacts_item_name = 2131689915;
			
			public const int contacts_item_name_layout = 2131689913;
			
			public const int contacts_item_time = 2131689914;
			
			public const int container = 2131689725;
			
			public const int container_snapshot = 2131689977;
			
			public const int content = 2131689673;
			
			public const int contentFrame = 2131690146;
			
			public const int contentPanel = 2131689660;
			
			public const int content_layout = 2131689869;
			
			public const int control_download_btn = 2131690113;
			
			public const int coordinator = 2131689726;
			
			public const int custom = 2131689667;
			
			public const int customPanel = 2131689666;
			
			public const int custom_dialog_text_view = 2131689928;
			
			public const int custom_loading = 2131690068;
			
			public const int cv_crop_image = 2131689817;
			
			public const int data_list = 2131689956;
			
			public const int date_tip = 2131689968;
			
			public const int decor_content_parent = 2131689682;
			
			public const int default_activity_button = 2131689654;
			
			public const int delete_btn = 2131689960;
			
			public const int design_bottom_sheet = 2131689728;
			
			public const int design_menu_item_action_area = 2131689733;
			
			public const int design_menu_item_action_area_stub = 2131689732;
			
			public const int design_menu_item_text = 2131689731;
			
			public const int design_navigation_view = 2131689730;
			
			public const int dialog_button = 2131689722;
			
			public const int dimensions = 2131689575;
			
			public const int direct = 2131689576;
			
			public const int disableHome = 2131689613;
			
			public const int discussion_name = 2131690093;
			
			public const int divider = 2131689868;
			
			public const int divider_line = 2131689973;
			
			public const int downloadProgressBackground = 2131690111;
			
			public const int downloadProgressForeground = 2131690112;
			
			public const int downloadProgressText = 2131690114;
			
			public const int easy_alert_dialog_edit_text = 2131689939;
			
			public const int easy_alert_dialog_layout = 2131689932;
			
			public const int easy_dialog_btn_divide_view = 2131689930;
			
			public const int easy_dialog_list_view = 2131689941;
			
			public const int easy_dialog_message_2 = 2131689935;
			
			public const int easy_dialog_message_text_view = 2131689934;
			
			public const int easy_dialog_negative_btn = 2131689929;
			
			public const int easy_dialog_positive_btn = 2131689931;
			
			public const int easy_dialog_title_button = 2131689936;
			
			public const int easy_dialog_title_text_view = 2131689937;
			
			public const int easy_dialog_title_view = 2131689933;
			
			public const int easy_edit_dialog_root = 2131689938;
			
			public const int easy_progress_bar = 2131689942;
			
			public const int easy_progress_dialog_message = 2131689943;
			
			public const int editTextMessage = 2131689985;
			
			public const int edit_query = 2131689686;
			
			public const int edit_text_length = 2131689940;
			
			public const int emoj_tab_view = 2131689950;
			
			public const int emoj_tab_view_container = 2131689949;
			
			public const int emojiLayout = 2131689945;
			
			public const int emoji_button = 2131689989;
			
			public const int emoticon_picker_view = 2131689899;
			
			public const int emptyBg = 2131690081;
			
			public const int end = 2131689560;
			
			public const int end_padder = 2131690136;
			
			public const int enterAlways = 2131689580;
			
			public const int enterAlwaysCollapsed = 2131689581;
			
			public const int exitUntilCollapsed = 2131689582;
			
			public const int expand_activities_button = 2131689652;
			
			public const int expanded_menu = 2131689676;
			
			public const int fill = 2131689602;
			
			public const int fill_horizontal = 2131689636;
			
			public const int fill_vertical = 2131689593;
			
			public const int filled = 2131689609;
			
			public const int @fixed = 2131689600;
			
			public const int fl_inner = 2131690067;
			
			public const int flyoutcontent_appbar = 2131689735;
			
			public const int flyoutcontent_recycler = 2131689736;
			
			public const int fm_robot_link = 2131690033;
			
			public const int footer_bar = 2131689821;
			
			public const int forever = 2131689640;
			
			public const int frameLayoutHead = 2131689888;
			
			public const int ghost_view = 2131689490;
			
			public const int ghost_view_holder = 2131689491;
			
			public const int glide_custom_view_target_tag = 2131689546;
			
			public const int gone = 2131689565;
			
			public const int gridview = 2131689820;
			
			public const int group_divider = 2131689672;
			
			public const int groups = 2131689577;
			
			public const int head_layout = 2131689911;
			
			public const int height = 2131689646;
			
			public const int home = 2131689484;
			
			public const int homeAsUp = 2131689614;
			
			public const int horizontal = 2131689642;
			
			public const int icon = 2131689656;
			
			public const int icon_group = 2131690135;
			
			public const int identity_container = 2131689875;
			
			public const int ifRoom = 2131689631;
			
			public const int image = 2131689653;
			
			public const int imageView = 2131689799;
			
			public const int imageViewAdmin = 2131689890;
			
			public const int imageViewDeleteTag = 2131689891;
			
			public const int imageViewHeader = 2131689886;
			
			public const int imageViewOwner = 2131689889;
			
			public const int imgCancelReply = 2131689981;
			
			public const int imgEmoji = 2131689944;
			
			public const int imgSelect = 2131689925;
			
			public const int img_details = 2131689702;
			
			public const int img_head = 2131689926;
			
			public const int img_hit_letter = 2131689905;
			
			public const int img_msg_status = 2131690072;
			
			public const int indicator = 2131689742;
			
			public const int info = 2131690131;
			
			public const int invalid_team_text = 2131690092;
			
			public const int invalid_team_tip = 2131690091;
			
			public const int invisible = 2131689566;
			
			public const int invitor = 2131689879;
			
			public const int invitor_container = 2131689878;
			
			public const int invitor_info = 2131689880;
			
			public const int italic = 2131689641;
			
			public const int item_detail = 2131689867;
			
			public const int item_title = 2131689866;
			
			public const int item_touch_helper_previous_elevation = 2131689489;
			
			public const int iv_close = 2131689809;
			
			public const int iv_cover = 2131689828;
			
			public const int iv_lightOn = 2131689811;
			
			public const int iv_switchCamera = 2131689812;
			
			public const int iv_thumb = 2131689831;
			
			public const int labeled = 2131689588;
			
			public const int largeLabel = 2131689724;
			
			public const int layoutDownload = 2131690110;
			
			public const int layoutPlayAudio = 2131689711;
			
			public const int layout_reply = 2131689898;
			
			public const int layout_scr_bottom = 2131689948;
			
			public const int lblVideoFileInfo = 2131690115;
			
			public const int lblVideoTimes = 2131690116;
			
			public const int left = 2131689561;
			
			public const int line = 2131690097;
			
			public const int line1 = 2131689533;
			
			public const int line3 = 2131689534;
			
			public const int listItemLayout = 2131689924;
			
			public const int listMode = 2131689611;
			
			public const int listView = 2131690137;
			
			public const int list_item = 2131689655;
			
			public const int liv_index = 2131689904;
			
			public const int load_more_load_end_view = 2131690040;
			
			public const int load_more_load_fail_view = 2131690038;
			
			public const int load_more_loading_view = 2131690036;
			
			public const int loading_layout = 2131690103;
			
			public const int loading_progress = 2131690037;
			
			public const int loading_text = 2131690083;
			
			public const int mail_view_content_layout = 2131690066;
			
			public const int main_appbar = 2131690139;
			
			public const int main_tablayout = 2131690141;
			
			public const int main_toolbar = 2131690140;
			
			public const int main_viewpager = 2131690142;
			
			public const int mask = 2131689832;
			
			public const int mask_item = 2131689953;
			
			public const int masked = 2131690152;
			
			public const int media_actions = 2131690124;
			
			public const int media_image = 2131689969;
			
			public const int member_list = 2131690090;
			
			public const int menu_button = 2131689974;
			
			public const int menu_button_click_layout = 2131689972;
			
			public const int menu_dialog_items_root = 2131689971;
			
			public const int menu_select_icon = 2131689975;
			
			public const int message = 2131689699;
			
			public const int messageActivityBottomLayout = 2131689897;
			
			public const int messageActivityLayout = 2131689703;
			
			public const int messageListView = 2131689707;
			
			public const int message_activity_background = 2131689705;
			
			public const int message_activity_list_view_container = 2131689704;
			
			public const int message_fragment_container = 2131689976;
			
			public const int message_item_alert = 2131690004;
			
			public const int message_item_audio_container = 2131690013;
			
			public const int message_item_audio_duration = 2131690015;
			
			public const int message_item_audio_playing_animation = 2131690014;
			
			public const int message_item_audio_unread_indicator = 2131690016;
			
			public const int message_item_body = 2131690002;
			
			public const int message_item_body_layout = 2131690001;
			
			public const int message_item_container_with_reply_tip = 2131690006;
			
			public const int message_item_content = 2131690008;
			
			public const int message_item_extension = 2131690010;
			
			public const int message_item_extension_layout = 2131690009;
			
			public const int message_item_location_address = 2131690018;
			
			public const int message_item_location_image = 2131690017;
			
			public const int message_item_multi_check_box = 2131689995;
			
			public const int message_item_name_icon = 2131689999;
			
			public const int message_item_name_layout = 2131689998;
			
			public const int message_item_nickname = 2131690000;
			
			public const int message_item_notification_label = 2131690019;
			
			public const int message_item_pin = 2131690011;
			
			public const int message_item_portrait_left = 2131689996;
			
			public const int message_item_portrait_right = 2131689997;
			
			public const int message_item_progress = 2131690003;
			
			public const int message_item_reply = 2131690012;
			
			public const int message_item_thumb_progress_bar = 2131690026;
			
			public const int message_item_thumb_progress_cover = 2131690025;
			
			public const int message_item_thumb_progress_text = 2131690027;
			
			public const int message_item_thumb_thumbnail = 2131690020;
			
			public const int message_item_time = 2131689994;
			
			public const int message_item_unsupport_container = 2131690028;
			
			public const int message_item_unsupport_desc = 2131690031;
			
			public const int message_item_unsupport_image = 2131690029;
			
			public const int message_item_unsupport_title = 2131690030;
			
			public const int message_item_video_play = 2131690032;
			
			public const int messages_list_layout = 2131690079;
			
			public const int middle = 2131689622;
			
			public const int mini = 2131689596;
			
			public const int mr_art = 2131689776;
			
			public const int mr_cast_checkbox = 2131689763;
			
			public const int mr_cast_close_button = 2131689755;
			
			public const int mr_cast_divider = 2131689751;
			
			public const int mr_cast_group_icon = 2131689744;
			
			public const int mr_cast_group_name = 2131689746;
			
			public const int mr_cast_group_progress_bar = 2131689745;
			
			public const int mr_cast_header_name = 2131689752;
			
			public const int mr_cast_list = 2131689743;
			
			public const int mr_cast_meta_art = 2131689756;
			
			public const int mr_cast_meta_background = 2131689753;
			
			public const int mr_cast_meta_black_scrim = 2131689754;
			
			public const int mr_cast_meta_subtitle = 2131689758;
			
			public const int mr_cast_meta_title = 2131689757;
			
			public const int mr_cast_mute_button = 2131689749;
			
			public const int mr_cast_route_icon = 2131689760;
			
			public const int mr_cast_route_name = 2131689762;
			
			public const int mr_cast_route_progress_bar = 2131689761;
			
			public const int mr_cast_stop_button = 2131689759;
			
			public const int mr_cast_volume_layout = 2131689748;
			
			public const int mr_cast_volume_slider = 2131689750;
			
			public const int mr_chooser_list = 2131689765;
			
			public const int mr_chooser_route_desc = 2131689768;
			
			public const int mr_chooser_route_icon = 2131689766;
			
			public const int mr_chooser_route_name = 2131689767;
			
			public const int mr_chooser_title = 2131689764;
			
			public const int mr_close = 2131689773;
			
			public const int mr_control_divider = 2131689779;
			
			public const int mr_control_playback_ctrl = 2131689791;
			
			public const int mr_control_subtitle = 2131689794;
			
			public const int mr_control_title = 2131689793;
			
			public const int mr_control_title_container = 2131689792;
			
			public const int mr_custom_control = 2131689774;
			
			public const int mr_default_control = 2131689775;
			
			public const int mr_dialog_area = 2131689770;
			
			public const int mr_expandable_area = 2131689769;
			
			public const int mr_group_expand_collapse = 2131689795;
			
			public const int mr_group_volume_route_name = 2131689747;
			
			public const int mr_media_main_control = 2131689777;
			
			public const int mr_name = 2131689772;
			
			public const int mr_picker_close_button = 2131689785;
			
			public const int mr_picker_header_name = 2131689787;
			
			public const int mr_picker_list = 2131689786;
			
			public const int mr_picker_route_icon = 2131689788;
			
			public const int mr_picker_route_name = 2131689790;
			
			public const int mr_picker_route_progress_bar = 2131689789;
			
			public const int mr_playback_control = 2131689778;
			
			public const int mr_title_bar = 2131689771;
			
			public const int mr_volume_control = 2131689780;
			
			public const int mr_volume_group_list = 2131689781;
			
			public const int mr_volume_item_icon = 2131689783;
			
			public const int mr_volume_slider = 2131689784;
			
			public const int msg_progressBar = 2131690082;
			
			public const int mtrl_child_content_container = 2131689472;
			
			public const int mtrl_internal_children_alpha_tag = 2131689473;
			
			public const int multiply = 2131689604;
			
			public const int name_layout = 2131689927;
			
			public const int navigation_header_container = 2131689729;
			
			public const int never = 2131689632;
			
			public const int new_message_tip_head_image_view = 2131690050;
			
			public const int new_message_tip_layout = 2131690049;
			
			public const int new_message_tip_text_view = 2131690051;
			
			public const int next = 2131689740;
			
			public const int nextArrow = 2131689741;
			
			public const int nickname_container = 2131689872;
			
			public const int nim_message_item_text_body = 2131690024;
			
			public const int none = 2131689578;
			
			public const int normal = 2131689597;
			
			public const int notification_background = 2131690133;
			
			public const int notification_main_column = 2131690127;
			
			public const int notification_main_column_container = 2131690126;
			
			public const int number_edit = 2131689963;
			
			public const int off = 2131690150;
			
			public const int on = 2131690149;
			
			public const int outline = 2131689610;
			
			public const int packed = 2131689571;
			
			public const int pager = 2131689737;
			
			public const int parallax = 2131689594;
			
			public const int parent = 2131689567;
			
			public const int parentPanel = 2131689659;
			
			public const int parent_matrix = 2131689492;
			
			public const int pb_loading = 2131689818;
			
			public const int percent = 2131689568;
			
			public const int picker_image_folder_listView = 2131690055;
			
			public const int picker_image_folder_loading = 2131690052;
			
			public const int picker_image_folder_loading_empty = 2131690054;
			
			public const int picker_image_folder_loading_tips = 2131690053;
			
			public const int picker_image_preview_photos_select = 2131689798;
			
			public const int picker_images_gridview = 2131690056;
			
			public const int picker_photo_grid_item_img = 2131690057;
			
			public const int picker_photo_grid_item_select = 2131690059;
			
			public const int picker_photo_grid_item_select_hotpot = 2131690058;
			
			public const int picker_photofolder_cover = 2131690060;
			
			public const int picker_photofolder_info = 2131690061;
			
			public const int picker_photofolder_num = 2131690062;
			
			public const int pin = 2131689595;
			
			public const int placeholder = 2131689813;
			
			public const int play_image = 2131689970;
			
			public const int popmenu_listview = 2131690063;
			
			public const int popup_menu_icon = 2131690064;
			
			public const int popup_menu_title = 2131690065;
			
			public const int portrait_panel = 2131690071;
			
			public const int prev = 2131689738;
			
			public const int prevArrow = 2131689739;
			
			public const int progressView = 2131689807;
			
			public const int progress_circular = 2131689485;
			
			public const int progress_horizontal = 2131689486;
			
			public const int pv_preview = 2131689838;
			
			public const int quit_team = 2131690088;
			
			public const int radio = 2131689678;
			
			public const int record_btn = 2131689896;
			
			public const int record_times = 2131689895;
			
			public const int recording_id = 2131689894;
			
			public const int rectangle = 2131689645;
			
			public const int recycler_view = 2131690080;
			
			public const int refresh_loading_indicator = 2131689957;
			
			public const int refreshing_indicator = 2131690100;
			
			public const int regular_team_nickname = 2131689884;
			
			public const int retake = 2131689815;
			
			public const int right = 2131689562;
			
			public const int right_icon = 2131690132;
			
			public const int right_side = 2131690128;
			
			public const int rlCtrl = 2131689918;
			
			public const int rlRoot = 2131689902;
			
			public const int rlSur = 2131690108;
			
			public const int rl_bottom = 2131690045;
			
			public const int rl_takePhoto = 2131689802;
			
			public const int rl_time = 2131689808;
			
			public const int rl_top = 2131690041;
			
			public const int robot_content_view = 2131690034;
			
			public const int robot_in = 2131690021;
			
			public const int robot_out = 2131690022;
			
			public const int rv_msg_selector = 2131690048;
			
			public const int rv_session_list = 2131690138;
			
			public const int save_non_transition_alpha = 2131689493;
			
			public const int save_overlay_view = 2131689494;
			
			public const int save_to_local_btn = 2131689965;
			
			public const int scrPlugin = 2131689947;
			
			public const int screen = 2131689605;
			
			public const int scroll = 2131689583;
			
			public const int scrollIndicatorDown = 2131689665;
			
			public const int scrollIndicatorUp = 2131689661;
			
			public const int scrollView = 2131689662;
			
			public const int scrollable = 2131689601;
			
			public const int search_badge = 2131689688;
			
			public const int search_bar = 2131689687;
			
			public const int search_button = 2131689689;
			
			public const int search_close_btn = 2131689694;
			
			public const int search_edit_frame = 2131689690;
			
			public const int search_go_btn = 2131689696;
			
			public const int search_mag_icon = 2131689691;
			
			public const int search_plate = 2131689692;
			
			public const int search_src_text = 2131689693;
			
			public const int search_voice_btn = 2131689697;
			
			public const int section_title = 2131689836;
			
			public const int select_dialog_listview = 2131689698;
			
			public const int selected = 2131689589;
			
			public const int sendLayout = 2131689991;
			
			public const int send_to_others_btn = 2131689966;
			
			public const int session_id = 2131689958;
			
			public const int settings_item_name = 2131690087;
			
			public const int shellcontent_appbar = 2131690143;
			
			public const int shellcontent_toolbar = 2131690144;
			
			public const int shortcut = 2131689674;
			
			public const int showCustom = 2131689615;
			
			public const int showHome = 2131689616;
			
			public const int showTitle = 2131689617;
			
			public const int simple_image_view = 2131690106;
			
			public const int sliding_tabs = 2131690145;
			
			public const int smallLabel = 2131689723;
			
			public const int snackbar_action = 2131689474;
			
			public const int snackbar_text = 2131689475;
			
			public const int snap = 2131689584;
			
			public const int snapMargins = 2131689585;
			
			public const int sns_audio_download_progressBar = 2131690117;
			
			public const int spacer = 2131689658;
			
			public const int split_action_bar = 2131689487;
			
			public const int spread = 2131689569;
			
			public const int spread_inside = 2131689572;
			
			public const int src_atop = 2131689606;
			
			public const int src_in = 2131689607;
			
			public const int src_over = 2131689608;
			
			public const int standard = 2131689579;
			
			public const int start = 2131689563;
			
			public const int status_bar_latest_event_content = 2131690123;
			
			public const int sticker_desc_label = 2131690084;
			
			public const int sticker_thumb_image = 2131690085;
			
			public const int stop_btn = 2131689967;
			
			public const int stretch = 2131689599;
			
			public const int submenuarrow = 2131689675;
			
			public const int submit_area = 2131689695;
			
			public const int switchLayout = 2131689984;
			
			public const int switch_cameras = 2131689893;
			
			public const int tabMode = 2131689612;
			
			public const int tag_accessibility_actions = 2131689535;
			
			public const int tag_accessibility_clickable_spans = 2131689536;
			
			public const int tag_accessibility_heading = 2131689537;
			
			public const int tag_accessibility_pane_title = 2131689538;
			
			public const int tag_screen_reader_focusable = 2131689539;
			
			public const int tag_transition_group = 2131689540;
			
			public const int tag_unhandled_key_event_manager = 2131689541;
			
			public const int tag_unhandled_key_listeners = 2131689542;
			
			public const int team_ack_msg = 2131690005;
			
			public const int team_announce_content = 2131689846;
			
			public const int team_announce_listview = 2131689840;
			
			public const int team_announce_tips = 2131689839;
			
			public const int team_announce_title = 2131689845;
			
			public const int team_announcement_layout = 2131689860;
			
			public const int team_authentication_layout = 2131689849;
			
			public const int team_create_time = 2131689854;
			
			public const int team_extension_layout = 2131689861;
			
			public const int team_head_image = 2131689851;
			
			public const int team_id = 2131689852;
			
			public const int team_info_header = 2131689850;
			
			public const int team_info_update_layout = 2131689864;
			
			public const int team_introduce = 2131689848;
			
			public const int team_introduce_layout = 2131689859;
			
			public const int team_invite_layout = 2131689863;
			
			public const int team_invitee_authen_layout = 2131689865;
			
			public const int team_member_grid = 2131690089;
			
			public const int team_member_grid_view = 2131689847;
			
			public const int team_member_head_view = 2131689870;
			
			public const int team_member_identity = 2131689876;
			
			public const int team_member_identity_detail = 2131689877;
			
			public const int team_member_name = 2131689871;
			
			public const int team_members_grid_view = 2131690086;
			
			public const int team_memeber_layout = 2131689857;
			
			public const int team_mime_layout = 2131689856;
			
			public const int team_name = 2131689842;
			
			public const int team_name_layout = 2131689858;
			
			public const int team_nickname = 2131689873;
			
			public const int team_nickname_detail = 2131689874;
			
			public const int team_notification_config_layout = 2131689862;
			
			public const int team_notify_bar_panel = 2131689706;
			
			public const int team_remove_member = 2131689882;
			
			public const int temp_text_create = 2131689855;
			
			public const int temp_text_with = 2131689853;
			
			public const int text = 2131689543;
			
			public const int text2 = 2131689544;
			
			public const int textMessageLayout = 2131689983;
			
			public const int textSpacerNoButtons = 2131689664;
			
			public const int textSpacerNoTitle = 2131689663;
			
			public const int textStart = 2131689598;
			
			public const int textView = 2131689800;
			
			public const int textViewAlreadyRead = 2131690069;
			
			public const int textViewName = 2131689887;
			
			public const int textViewTime = 2131690094;
			
			public const int text_input_password_toggle = 2131689734;
			
			public const int textinput_counter = 2131689476;
			
			public const int textinput_error = 2131689477;
			
			public const int textinput_helper_text = 2131689478;
			
			public const int time = 2131690129;
			
			public const int time_edit = 2131689964;
			
			public const int time_mask = 2131689835;
			
			public const int timer = 2131689712;
			
			public const int timer_tip = 2131689714;
			
			public const int timer_tip_container = 2131689713;
			
			public const int title = 2131689545;
			
			public const int titleDividerNoCustom = 2131689671;
			
			public const int title_template = 2131689669;
			
			public const int toggle_layout = 2131689881;
			
			public const int toolbar = 2131689701;
			
			public const int top = 2131689564;
			
			public const int topPanel = 2131689668;
			
			public const int top_bar = 2131689819;
			
			public const int top_divider_line = 2131689946;
			
			public const int top_line = 2131690070;
			
			public const int top_white_notice = 2131689708;
			
			public const int touch_outside = 2131689727;
			
			public const int trans_fail_icon = 2131690099;
			
			public const int transition_current_scene = 2131689495;
			
			public const int transition_layout_save = 2131689496;
			
			public const int transition_position = 2131689497;
			
			public const int transition_scene_layoutid_cache = 2131689498;
			
			public const int transition_transform = 2131689499;
			
			public const int tvReplyInfo = 2131689982;
			
			public const int tv_balanceTime = 2131689810;
			
			public const int tv_date_time = 2131690074;
			
			public const int tv_delete_self = 2131690047;
			
			public const int tv_des = 2131689955;
			
			public const int tv_folder_name = 2131689829;
			
			public const int tv_hit_letter = 2131689906;
			
			public const int tv_image_count = 2131689830;
			
			public const int tv_label = 2131689885;
			
			public const int tv_load_more = 2131690078;
			
			public const int tv_message = 2131690073;
			
			public const int tv_nickname = 2131689908;
			
			public const int tv_online_state = 2131690044;
			
			public const int tv_prompt = 2131690039;
			
			public const int tv_reply_tip_above_msg = 2131690007;
			
			public const int tv_robot_session_continue = 2131690023;
			
			public const int tv_robot_text = 2131690035;
			
			public const int tv_send = 2131690046;
			
			public const int tv_session_name = 2131690043;
			
			public const int txt_back = 2131690042;
			
			public const int @unchecked = 2131690148;
			
			public const int uniform = 2131689619;
			
			public const int unlabeled = 2131689590;
			
			public const int unread_number_explosion = 2131690076;
			
			public const int unread_number_tip = 2131690075;
			
			public const int up = 2131689488;
			
			public const int useLogo = 2131689618;
			
			public const int user_profile_title = 2131690095;
			
			public const int user_profile_toggle = 2131690096;
			
			public const int vertical = 2131689643;
			
			public const int videoIcon = 2131690109;
			
			public const int videoView = 2131689892;
			
			public const int video_icon = 2131689834;
			
			public const int viewPager = 2131689979;
			
			public const int view_offset_helper = 2131689479;
			
			public const int view_pager_image = 2131690105;
			
			public const int viewpager = 2131689823;
			
			public const int visible = 2131690151;
			
			public const int voice_trans_layout = 2131690098;
			
			public const int voice_trans_text = 2131690101;
			
			public const int volume_item_container = 2131689782;
			
			public const int watch_image_view = 2131689951;
			
			public const int watch_picture_activity_layout = 2131690107;
			
			public const int widget_video_view_cover = 2131689551;
			
			public const int widget_video_view_full = 2131689552;
			
			public const int widget_video_view_icon = 2131689553;
			
			public const int widget_video_view_indicator = 2131689554;
			
			public const int widget_video_view_mask = 2131689555;
			
			public const int widget_video_view_pause = 2131689556;
			
			public const int widget_video_view_texture = 2131689557;
			
			public const int widget_video_view_time = 2131689558;
			
			public const int width = 2131689647;
			
			public const int withText = 2131689633;
			
			public const int wrap = 2131689570;
			
			public const int wrap_content = 2131689620;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
#pragma warning disable 1591

namespace RaldeVik.Student.Droid {
	
	
	public partial class Resource {
		
		public partial class Integer {
			
			public const int abc_config_activityDefaultDur = 2131558416;
			
			public const int abc_config_activityShortDur = 2131558417;
			
			public const int app_bar_elevation_anim_duration = 2131558407;
			
			public const int bottom_sheet_slide_duration = 2131558408;
			
			public const int cancel_button_image_alpha = 2131558405;
			
			public const int config_tooltipAnimTime = 2131558418;
			
			public const int default_circle_indicator_orientation = 2131558420;
			
			public const int design_snackbar_text_max_lines = 2131558406;
			
			public const int design_tab_indicator_anim_duration_ms = 2131558409;
			
			public const int hide_password_duration = 2131558410;
			
			public const int mr_cast_volume_slider_layout_animation_duration_ms = 2131558400;
			
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131558401;
			
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131558402;
			
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131558403;
			
			public const int mr_update_routes_delay_ms = 2131558404;
			
			public const int mtrl_btn_anim_delay_ms = 2131558411;
			
			public const int mtrl_btn_anim_duration_ms = 2131558412;
			
			public const int mtrl_chip_anim_duration = 2131558413;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131558414;
			
			public const int show_password_duration = 2131558415;
			
			public const int status_bar_notification_info_maxnum = 2131558419;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131099648;
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131099649;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131099650;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131099651;
			
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131099652;
			
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131099653;
			
			public const int fast_out_slow_in = 2131099654;
			
			public const int mr_fast_out_slow_in = 2131099655;
			
			public const int mr_linear_out_slow_in = 2131099656;
			
			public const int mtrl_fast_out_linear_in = 2131099657;
			
			public const int mtrl_fast_out_slow_in = 2131099658;
			
			public const int mtrl_linear = 2131099659;
			
			public const int mtrl_linear_out_slow_in = 2131099660;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			public const int abc_action_bar_title_item = 2130903040;
			
			public const int abc_action_bar_up_container = 2130903041;
			
			public const int abc_action_menu_item_layout = 2130903042;
			
			public const int abc_action_menu_layout = 2130903043;
			
			public const int abc_action_mode_bar = 2130903044;
			
			public const int abc_action_mode_close_item_material = 2130903045;
			
			public const int abc_activity_chooser_view = 2130903046;
			
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			public const int abc_alert_dialog_material = 2130903049;
			
			public const int abc_alert_dialog_title_material = 2130903050;
			
			public const int abc_cascading_menu_item_layout = 2130903051;
			
			public const int abc_dialog_title_material = 2130903052;
			
			public const int abc_expanded_menu_layout = 2130903053;
			
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			public const int abc_list_menu_item_icon = 2130903055;
			
			public const int abc_list_menu_item_layout = 2130903056;
			
			public const int abc_list_menu_item_radio = 2130903057;
			
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			public const int abc_popup_menu_item_layout = 2130903059;
			
			public const int abc_screen_content_include = 2130903060;
			
			public const int abc_screen_simple = 2130903061;
			
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			public const int abc_screen_toolbar = 2130903063;
			
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			public const int abc_search_view = 2130903065;
			
			public const int abc_select_dialog_material = 2130903066;
			
			public const int abc_tooltip = 2130903067;
			
			public const int activity_watch_multi_retweet_picture = 2130903068;
			
			public const int aimnext_message_comment_fragment = 2130903069;
			
			public const int BottomTabLayout = 2130903070;
			
			public const int browser_actions_context_menu_page = 2130903071;
			
			public const int browser_actions_context_menu_row = 2130903072;
			
			public const int custom_dialog = 2130903073;
			
			public const int design_bottom_navigation_item = 2130903074;
			
			public const int design_bottom_sheet_dialog = 2130903075;
			
			public const int design_layout_snackbar = 2130903076;
			
			public const int design_layout_snackbar_include = 2130903077;
			
			public const int design_layout_tab_icon = 2130903078;
			
			public const int design_layout_tab_text = 2130903079;
			
			public const int design_menu_item_action_area = 2130903080;
			
			public const int design_navigation_item = 2130903081;
			
			public const int design_navigation_item_header = 2130903082;
			
			public const int design_navigation_item_separator = 2130903083;
			
			public const int design_navigation_item_subheader = 2130903084;
			
			public const int design_navigation_menu = 2130903085;
			
			public const int design_navigation_menu_item = 2130903086;
			
			public const int design_text_input_password_icon = 2130903087;
			
			public const int FlyoutContent = 2130903088;
			
			public const int horizontal_viewpager = 2130903089;
			
			public const int mr_cast_dialog = 2130903090;
			
			public const int mr_cast_group_item = 2130903091;
			
			public const int mr_cast_group_volume_item = 2130903092;
			
			public const int mr_cast_header_item = 2130903093;
			
			public const int mr_cast_media_metadata = 2130903094;
			
			public const int mr_cast_route_item = 2130903095;
			
			public const int mr_chooser_dialog = 2130903096;
			
			public const int mr_chooser_list_item = 2130903097;
			
			public const int mr_controller_material_dialog_b = 2130903098;
			
			public const int mr_controller_volume_item = 2130903099;
			
			public const int mr_picker_dialog = 2130903100;
			
			public const int mr_picker_header_item = 2130903101;
			
			public const int mr_picker_route_item = 2130903102;
			
			public const int mr_playback_control = 2130903103;
			
			public const int mr_volume_control = 2130903104;
			
			public const int mtrl_layout_snackbar = 2130903105;
			
			public const int mtrl_layout_snackbar_include = 2130903106;
			
			public const int nim_action_bar_custom_view = 2130903107;
			
			public const int nim_action_bar_left_click_tv = 2130903108;
			
			public const int nim_action_bar_right_clickable_tv = 2130903109;
			
			public const int nim_action_bar_right_picker_preview = 2130903110;
			
			public const int nim_actions_item_layout = 2130903111;
			
			public const int nim_activity_camera = 2130903112;
			
			public const int nim_activity_gl_video = 2130903113;
			
			public const int nim_activity_image_crop = 2130903114;
			
			public const int nim_activity_image_grid = 2130903115;
			
			public const int nim_activity_image_preview = 2130903116;
			
			public const int nim_activity_image_preview_retake = 2130903117;
			
			public const int nim_adapter_camera_item = 2130903118;
			
			public const int nim_adapter_folder_list_item = 2130903119;
			
			public const int nim_adapter_image_list_camera = 2130903120;
			
			public const int nim_adapter_image_list_item = 2130903121;
			
			public const int nim_adapter_image_list_section = 2130903122;
			
			public const int nim_adapter_preview_item = 2130903123;
			
			public const int nim_advanced_team_announce = 2130903124;
			
			public const int nim_advanced_team_announce_list_item = 2130903125;
			
			public const int nim_advanced_team_create_announce = 2130903126;
			
			public const int nim_advanced_team_create_layout = 2130903127;
			
			public const int nim_advanced_team_info_activity = 2130903128;
			
			public const int nim_advanced_team_info_divider_item = 2130903129;
			
			public const int nim_advanced_team_member_info_layout = 2130903130;
			
			public const int nim_advanced_team_nickname_activity = 2130903131;
			
			public const int nim_ait_contact_label_item = 2130903132;
			
			public const int nim_ait_contact_robot_item = 2130903133;
			
			public const int nim_ait_contact_team_member_item = 2130903134;
			
			public const int nim_capture_video_activity = 2130903135;
			
			public const int nim_chat_room_message_fragment = 2130903136;
			
			public const int nim_contact_loading_frame = 2130903137;
			
			public const int nim_contact_select_area_item = 2130903138;
			
			public const int nim_contact_text_item = 2130903139;
			
			public const int nim_contacts = 2130903140;
			
			public const int nim_contacts_abc_item = 2130903141;
			
			public const int nim_contacts_count_item = 2130903142;
			
			public const int nim_contacts_item = 2130903143;
			
			public const int nim_contacts_select = 2130903144;
			
			public const int nim_contacts_select_item = 2130903145;
			
			public const int nim_custom_dialog_list_item = 2130903146;
			
			public const int nim_easy_alert_dialog_bottom_button = 2130903147;
			
			public const int nim_easy_alert_dialog_default_layout = 2130903148;
			
			public const int nim_easy_alert_dialog_title = 2130903149;
			
			public const int nim_easy_alert_dialog_with_edit_text = 2130903150;
			
			public const int nim_easy_alert_dialog_with_listview = 2130903151;
			
			public const int nim_easy_progress_dialog = 2130903152;
			
			public const int nim_emoji_item = 2130903153;
			
			public const int nim_emoji_layout = 2130903154;
			
			public const int nim_image_layout_multi_touch = 2130903155;
			
			public const int nim_image_preview_item = 2130903156;
			
			public const int nim_include_top_bar_cancel = 2130903157;
			
			public const int nim_include_top_bar_ok = 2130903158;
			
			public const int nim_include_top_bar_select = 2130903159;
			
			public const int nim_list_activity_layout = 2130903160;
			
			public const int nim_listview_refresh = 2130903161;
			
			public const int nim_mass_message_activity = 2130903162;
			
			public const int nim_media_item_date = 2130903163;
			
			public const int nim_media_item_normal = 2130903164;
			
			public const int nim_menu_dialog = 2130903165;
			
			public const int nim_menu_dialog_item = 2130903166;
			
			public const int nim_message_activity = 2130903167;
			
			public const int nim_message_activity_actions_layout = 2130903168;
			
			public const int nim_message_activity_bottom_layout = 2130903169;
			
			public const int nim_message_activity_reply_layout = 2130903170;
			
			public const int nim_message_activity_text_layout = 2130903171;
			
			public const int nim_message_fragment = 2130903172;
			
			public const int nim_message_item = 2130903173;
			
			public const int nim_message_item_audio = 2130903174;
			
			public const int nim_message_item_location = 2130903175;
			
			public const int nim_message_item_name_layout = 2130903176;
			
			public const int nim_message_item_notification = 2130903177;
			
			public const int nim_message_item_picture = 2130903178;
			
			public const int nim_message_item_robot = 2130903179;
			
			public const int nim_message_item_text = 2130903180;
			
			public const int nim_message_item_thumb_progress_bar_text = 2130903181;
			
			public const int nim_message_item_unknown = 2130903182;
			
			public const int nim_message_item_video = 2130903183;
			
			public const int nim_message_robot_image = 2130903184;
			
			public const int nim_message_robot_link = 2130903185;
			
			public const int nim_message_robot_text = 2130903186;
			
			public const int nim_msg_list_fetch_load_more = 2130903187;
			
			public const int nim_msg_select = 2130903188;
			
			public const int nim_new_message_tip_layout = 2130903189;
			
			public const int nim_picker_image_folder_activity = 2130903190;
			
			public const int nim_picker_images_fragment = 2130903191;
			
			public const int nim_picker_photo_grid_item = 2130903192;
			
			public const int nim_picker_photofolder_item = 2130903193;
			
			public const int nim_popup_menu_black_layout = 2130903194;
			
			public const int nim_popup_menu_layout = 2130903195;
			
			public const int nim_popup_menu_list_black_item = 2130903196;
			
			public const int nim_popup_menu_list_item = 2130903197;
			
			public const int nim_preview_image_layout_multi_touch = 2130903198;
			
			public const int nim_preview_image_layout_zoom_control = 2130903199;
			
			public const int nim_pull_to_refresh_header_custom = 2130903200;
			
			public const int nim_read_recipt_layout = 2130903201;
			
			public const int nim_recent_contact_list_item = 2130903202;
			
			public const int nim_recent_contact_list_item_load_more = 2130903203;
			
			public const int nim_recent_contacts = 2130903204;
			
			public const int nim_round_loading_progress_bar = 2130903205;
			
			public const int nim_simple_load_more = 2130903206;
			
			public const int nim_sticker_picker_view = 2130903207;
			
			public const int nim_team_info_activity = 2130903208;
			
			public const int nim_team_info_divider_item = 2130903209;
			
			public const int nim_team_member_grid_layout = 2130903210;
			
			public const int nim_team_member_item = 2130903211;
			
			public const int nim_team_member_list_item = 2130903212;
			
			public const int nim_team_member_list_layout = 2130903213;
			
			public const int nim_team_message_activity = 2130903214;
			
			public const int nim_team_name_activity = 2130903215;
			
			public const int nim_time_text_view_layout = 2130903216;
			
			public const int nim_user_profile_toggle_item = 2130903217;
			
			public const int nim_voice_trans_layout = 2130903218;
			
			public const int nim_watch_media_download_progress_layout = 2130903219;
			
			public const int nim_watch_pic_video_menu_activity = 2130903220;
			
			public const int nim_watch_picture_activity = 2130903221;
			
			public const int nim_watch_snapchat_activity = 2130903222;
			
			public const int nim_watch_video_activity = 2130903223;
			
			public const int nim_widget_video_view_default = 2130903224;
			
			public const int nim_zbra_loading_progress_bar = 2130903225;
			
			public const int notification_action = 2130903226;
			
			public const int notification_action_tombstone = 2130903227;
			
			public const int notification_media_action = 2130903228;
			
			public const int notification_media_cancel_action = 2130903229;
			
			public const int notification_template_big_media = 2130903230;
			
			public const int notification_template_big_media_custom = 2130903231;
			
			public const int notification_template_big_media_narrow = 2130903232;
			
			public const int notification_template_big_media_narrow_custom = 2130903233;
			
			public const int notification_template_custom_big = 2130903234;
			
			public const int notification_template_icon_group = 2130903235;
			
			public const int notification_template_lines_media = 2130903236;
			
			public const int notification_template_media = 2130903237;
			
			public const int notification_template_media_custom = 2130903238;
			
			public const int notification_template_part_chronometer = 2130903239;
			
			public const int notification_template_part_time = 2130903240;
			
			public const int pop_folder = 2130903241;
			
			public const int recent_session_activity = 2130903242;
			
			public const int RootLayout = 2130903243;
			
			public const int select_dialog_item_material = 2130903244;
			
			public const int select_dialog_multichoice_material = 2130903245;
			
			public const int select_dialog_singlechoice_material = 2130903246;
			
			public const int ShellContent = 2130903247;
			
			public const int support_simple_spinner_dropdown_item = 2130903248;
			
			public const int Tabbar = 2130903249;
			
			public const int Toolbar = 2130903250;
			
			public const int vertical_viewpager = 2130903251;
			
			public const int WXPayEntryActivity = 2130903252;
			
			public const int pay_result = WXPayEntryActivity;
			
			public const int zxingscanneractivitylayout = 2130903253;
			
			public const int zxingscannerfragmentlayout = 2130903254;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			public const int nim_contacts_search_menu = 2131820544;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Raw {
			
			public const int audio_end_tip = 2131230720;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			public const int ApplicationName = 2131296327;
			
			public const int Hello = 2131296326;
			
			public const int Load_More = 2131296329;
			
			public const int abc_action_bar_home_description = 2131296297;
			
			public const int abc_action_bar_up_description = 2131296298;
			
			public const int abc_action_menu_overflow_description = 2131296299;
			
			public const int abc_action_mode_done = 2131296300;
			
			public const int abc_activity_chooser_view_see_all = 2131296301;
			
			public const int abc_activitychooserview_choose_application = 2131296302;
			
			public const int abc_capital_off = 2131296303;
			
			public const int abc_capital_on = 2131296304;
			
			public const int abc_menu_alt_shortcut_label = 2131296305;
			
			public const int abc_menu_ctrl_shortcut_label = 2131296306;
			
			public const int abc_menu_delete_shortcut_label = 2131296307;
			
			public const int abc_menu_enter_shortcut_label = 2131296308;
			
			public const int abc_menu_function_shortcut_label = 2131296309;
			
			public const int abc_menu_meta_shortcut_label = 2131296310;
			
			public const int abc_menu_shift_shortcut_label = 2131296311;
			
			public const int abc_menu_space_shortcut_label = 2131296312;
			
			public const int abc_menu_sym_shortcut_label = 2131296313;
			
			public const int abc_prepend_shortcut_label = 2131296314;
			
			public const int abc_search_hint = 2131296315;
			
			public const int abc_searchview_description_clear = 2131296316;
			
			public const int abc_searchview_description_query = 2131296317;
			
			public const int abc_searchview_description_search = 2131296318;
			
			public const int abc_searchview_description_submit = 2131296319;
			
			public const int abc_searchview_description_voice = 2131296320;
			
			public const int abc_shareactionprovider_share_with = 2131296321;
			
			public const int abc_shareactionprovider_share_with_application = 2131296322;
			
			public const int abc_toolbar_collapse_description = 2131296323;
			
			public const int @add = 2131296334;
			
			public const int advanced_team = 2131296335;
			
			public const int all_images = 2131296336;
			
			public const int app_name = 2131296337;
			
			public const int appbar_scrolling_view_behavior = 2131296284;
			
			public const int back = 2131296338;
			
			public const int black_list_send_tip = 2131296339;
			
			public const int bottom_sheet_behavior = 2131296285;
			
			public const int cancel = 2131296340;
			
			public const int cancel_team_admin = 2131296341;
			
			public const int capture_video_size_in_kb = 2131296342;
			
			public const int capture_video_size_in_mb = 2131296343;
			
			public const int character_counter_content_description = 2131296286;
			
			public const int character_counter_pattern = 2131296287;
			
			public const int chat_setting = 2131296344;
			
			public const int choose = 2131296345;
			
			public const int choose_all = 2131296346;
			
			public const int choose_from_photo_album = 2131296347;
			
			public const int choose_max_num = 2131296348;
			
			public const int choose_max_num_video = 2131296349;
			
			public const int choose_min_num = 2131296350;
			
			public const int choose_video_duration_max_tip = 2131296351;
			
			public const int choose_video_duration_min_tip = 2131296352;
			
			public const int choose_video_photo = 2131296353;
			
			public const int clear_empty = 2131296354;
			
			public const int click_set = 2131296355;
			
			public const int close = 2131296356;
			
			public const int complete = 2131296357;
			
			public const int confirm_forwarded = 2131296358;
			
			public const int confirm_forwarded_to = 2131296359;
			
			public const int connect_vedio_device_fail = 2131296360;
			
			public const int contact_selector = 2131296361;
			
			public const int copy_has_blank = 2131296362;
			
			public const int copy_toast_msg = 2131296256;
			
			public const int create = 2131296363;
			
			public const int create_advanced_team = 2131296364;
			
			public const int create_team = 2131296365;
			
			public const int create_team_failed = 2131296366;
			
			public const int create_team_success = 2131296367;
			
			public const int crop = 2131296368;
			
			public const int delete = 2131296369;
			
			public const int delete_chat_only_server = 2131296370;
			
			public const int delete_has_blank = 2131296371;
			
			public const int delete_msg_self = 2131296372;
			
			public const int delete_msg_self_failed = 2131296373;
			
			public const int delete_msg_self_success = 2131296374;
			
			public const int dismiss_team = 2131296375;
			
			public const int dismiss_team_failed = 2131296376;
			
			public const int dismiss_team_success = 2131296377;
			
			public const int download_picture_fail = 2131296378;
			
			public const int download_progress_description = 2131296379;
			
			public const int download_video = 2131296380;
			
			public const int download_video_fail = 2131296381;
			
			public const int edit = 2131296382;
			
			public const int empty = 2131296383;
			
			public const int error = 2131296384;
			
			public const int fab_transformation_scrim_behavior = 2131296288;
			
			public const int fab_transformation_sheet_behavior = 2131296289;
			
			public const int fail = 2131296385;
			
			public const int fallback_menu_item_copy_link = 2131296257;
			
			public const int fallback_menu_item_open_in_browser = 2131296258;
			
			public const int fallback_menu_item_share_link = 2131296259;
			
			public const int file_transfer_state_downloaded = 2131296386;
			
			public const int file_transfer_state_undownload = 2131296387;
			
			public const int folder_image_count = 2131296388;
			
			public const int forward = 2131296389;
			
			public const int forward_to_person = 2131296390;
			
			public const int forward_to_team = 2131296391;
			
			public const int fts_enable = 2131296392;
			
			public const int fts_prefix_hit = 2131296393;
			
			public const int gallery_invalid = 2131296394;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131296290;
			
			public const int iknow = 2131296395;
			
			public const int im_choose_pic = 2131296396;
			
			public const int im_choose_video = 2131296397;
			
			public const int im_choose_video_file_size_too_large = 2131296398;
			
			public const int image_compressed_size = 2131296399;
			
			public const int image_show_error = 2131296400;
			
			public const int input_panel_location = 2131296401;
			
			public const int input_panel_photo = 2131296402;
			
			public const int input_panel_take = 2131296403;
			
			public const int input_panel_video = 2131296404;
			
			public const int invite_member = 2131296405;
			
			public const int invite_member_failed = 2131296406;
			
			public const int invite_member_success = 2131296407;
			
			public const int is_send_image = 2131296408;
			
			public const int is_send_multi_image = 2131296409;
			
			public const int is_send_video = 2131296410;
			
			public const int library_name = 2131296330;
			
			public const int load_end = 2131296331;
			
			public const int load_failed = 2131296332;
			
			public const int load_more = 2131296411;
			
			public const int loading = 2131296333;
			
			public const int look_up_original_photo_format = 2131296412;
			
			public const int look_video_fail = 2131296413;
			
			public const int look_video_fail_try_again = 2131296414;
			
			public const int main_msg_list_clear_sticky_on_top = 2131296415;
			
			public const int main_msg_list_delete_chatting = 2131296416;
			
			public const int main_msg_list_sticky_on_top = 2131296417;
			
			public const int member_invitor = 2131296418;
			
			public const int memory_out = 2131296419;
			
			public const int menu = 2131296420;
			
			public const int message_history = 2131296421;
			
			public const int message_search_no_result = 2131296422;
			
			public const int message_search_title = 2131296423;
			
			public const int mr_button_content_description = 2131296260;
			
			public const int mr_cast_button_connected = 2131296261;
			
			public const int mr_cast_button_connecting = 2131296262;
			
			public const int mr_cast_button_disconnected = 2131296263;
			
			public const int mr_cast_dialog_title_view_placeholder = 2131296264;
			
			public const int mr_chooser_searching = 2131296265;
			
			public const int mr_chooser_title = 2131296266;
			
			public const int mr_controller_album_art = 2131296267;
			
			public const int mr_controller_casting_screen = 2131296268;
			
			public const int mr_controller_close_description = 2131296269;
			
			public const int mr_controller_collapse_group = 2131296270;
			
			public const int mr_controller_disconnect = 2131296271;
			
			public const int mr_controller_expand_group = 2131296272;
			
			public const int mr_controller_no_info_available = 2131296273;
			
			public const int mr_controller_no_media_selected = 2131296274;
			
			public const int mr_controller_pause = 2131296275;
			
			public const int mr_controller_play = 2131296276;
			
			public const int mr_controller_stop = 2131296277;
			
			public const int mr_controller_stop_casting = 2131296278;
			
			public const int mr_controller_volume_slider = 2131296279;
			
			public const int mr_dialog_groupable_header = 2131296280;
			
			public const int mr_dialog_transferable_header = 2131296281;
			
			public const int mr_system_route_name = 2131296282;
			
			public const int mr_user_route_category_name = 2131296283;
			
			public const int msg_search = 2131296424;
			
			public const int msg_search_limit = 2131296425;
			
			public const int msg_type_audio = 2131296426;
			
			public const int msg_type_image = 2131296427;
			
			public const int msg_type_multi_retweet = 2131296428;
			
			public const int mtrl_chip_close_icon_content_description = 2131296291;
			
			public const int multi_image_compressed_size = 2131296429;
			
			public const int multiple_selection = 2131296430;
			
			public const int mute_msg = 2131296431;
			
			public const int my_team_card = 2131296432;
			
			public const int network_is_not_available = 2131296433;
			
			public const int network_unavailable = 2131296434;
			
			public const int no_invitor = 2131296435;
			
			public const int no_more_session = 2131296436;
			
			public const int no_permission = 2131296437;
			
			public const int normal_team = 2131296438;
			
			public const int normal_team_invalid_tip = 2131296439;
			
			public const int normal_team_name = 2131296440;
			
			public const int normal_team_not_exist = 2131296441;
			
			public const int not_allow_empty = 2131296442;
			
			public const int now_allow_space = 2131296443;
			
			public const int ok = 2131296444;
			
			public const int open = 2131296445;
			
			public const int origin = 2131296446;
			
			public const int origin_size = 2131296447;
			
			public const int over_team_capacity = 2131296448;
			
			public const int over_team_member_capacity = 2131296449;
			
			public const int overflow_tab_title = 2131296328;
			
			public const int password_toggle_content_description = 2131296292;
			
			public const int path_password_eye = 2131296293;
			
			public const int path_password_eye_mask_strike_through = 2131296294;
			
			public const int path_password_eye_mask_visible = 2131296295;
			
			public const int path_password_strike_through = 2131296296;
			
			public const int permission_request = 2131296450;
			
			public const int photo_crop = 2131296451;
			
			public const int pic_and_video = 2131296452;
			
			public const int pick_album = 2131296453;
			
			public const int pick_image = 2131296454;
			
			public const int pick_video = 2131296455;
			
			public const int picker_image_album_empty = 2131296456;
			
			public const int picker_image_album_loading = 2131296457;
			
			public const int picker_image_error = 2131296458;
			
			public const int picker_image_exceed_max_image_select = 2131296459;
			
			public const int picker_image_folder = 2131296460;
			
			public const int picker_image_folder_info = 2131296461;
			
			public const int picker_image_preview = 2131296462;
			
			public const int picker_image_preview_original = 2131296463;
			
			public const int picker_image_preview_original_select = 2131296464;
			
			public const int picker_image_send = 2131296465;
			
			public const int picker_image_send_select = 2131296466;
			
			public const int picture = 2131296467;
			
			public const int picture_save_fail = 2131296468;
			
			public const int picture_save_to = 2131296469;
			
			public const int play_complete = 2131296470;
			
			public const int play_ready = 2131296471;
			
			public const int playing = 2131296472;
			
			public const int preview_count = 2131296473;
			
			public const int preview_image_count = 2131296474;
			
			public const int quit_normal_team = 2131296475;
			
			public const int quit_normal_team_failed = 2131296476;
			
			public const int quit_normal_team_success = 2131296477;
			
			public const int quit_team = 2131296478;
			
			public const int quit_team_failed = 2131296479;
			
			public const int quit_team_success = 2131296480;
			
			public const int reach_capacity = 2131296481;
			
			public const int reach_team_member_capacity = 2131296482;
			
			public const int readed = 2131296483;
			
			public const int recapture = 2131296484;
			
			public const int record_audio = 2131296485;
			
			public const int record_audio_end = 2131296486;
			
			public const int recording_cancel = 2131296487;
			
			public const int recording_cancel_tip = 2131296488;
			
			public const int recording_error = 2131296489;
			
			public const int recording_init_failed = 2131296490;
			
			public const int recording_max_time = 2131296491;
			
			public const int @remove = 2131296492;
			
			public const int remove_member = 2131296493;
			
			public const int remove_member_failed = 2131296494;
			
			public const int remove_member_success = 2131296495;
			
			public const int repeat_download_message = 2131296496;
			
			public const int repeat_send_has_blank = 2131296497;
			
			public const int repeat_send_message = 2131296498;
			
			public const int reply_has_blank = 2131296499;
			
			public const int reply_with_amount = 2131296500;
			
			public const int reply_with_message = 2131296501;
			
			public const int revoke_failed = 2131296502;
			
			public const int save = 2131296503;
			
			public const int save_to_device = 2131296504;
			
			public const int sdcard_not_enough_error = 2131296505;
			
			public const int sdcard_not_enough_head_error = 2131296506;
			
			public const int sdcard_not_exist_error = 2131296507;
			
			public const int search = 2131296508;
			
			public const int search_join_team = 2131296509;
			
			public const int search_menu_title = 2131296324;
			
			public const int send = 2131296510;
			
			public const int send_d = 2131296511;
			
			public const int send_with_blank = 2131296512;
			
			public const int set_head_image = 2131296513;
			
			public const int set_team_admin = 2131296514;
			
			public const int start_camera_to_record_failed = 2131296515;
			
			public const int status_bar_notification_info_overflow = 2131296325;
			
			public const int stop_fail_maybe_stopped = 2131296516;
			
			public const int succeed = 2131296517;
			
			public const int super_team_impl_by_self = 2131296518;
			
			public const int sure = 2131296519;
			
			public const int surface_created = 2131296520;
			
			public const int surface_has_not_been_created = 2131296521;
			
			public const int team_admin = 2131296522;
			
			public const int team_admin_invite = 2131296523;
			
			public const int team_admin_update = 2131296524;
			
			public const int team_allow_anyone_join = 2131296525;
			
			public const int team_announce_content = 2131296526;
			
			public const int team_announce_hint = 2131296527;
			
			public const int team_announce_notice = 2131296528;
			
			public const int team_announce_title = 2131296529;
			
			public const int team_annourcement = 2131296530;
			
			public const int team_apply_to_join = 2131296531;
			
			public const int team_authentication = 2131296532;
			
			public const int team_create_notice = 2131296533;
			
			public const int team_creator = 2131296534;
			
			public const int team_everyone_invite = 2131296535;
			
			public const int team_everyone_update = 2131296536;
			
			public const int team_extension = 2131296537;
			
			public const int team_extension_hint = 2131296538;
			
			public const int team_identity = 2131296539;
			
			public const int team_info_update = 2131296540;
			
			public const int team_introduce = 2131296541;
			
			public const int team_introduce_hint = 2131296542;
			
			public const int team_invalid_tip = 2131296543;
			
			public const int team_invite = 2131296544;
			
			public const int team_invite_members_failed = 2131296545;
			
			public const int team_invite_members_success = 2131296546;
			
			public const int team_invitee_authentication = 2131296547;
			
			public const int team_invitee_need_authen = 2131296548;
			
			public const int team_invitee_not_need_authen = 2131296549;
			
			public const int team_member = 2131296550;
			
			public const int team_member_info = 2131296551;
			
			public const int team_member_remove_confirm = 2131296552;
			
			public const int team_name = 2131296553;
			
			public const int team_name_toast = 2131296554;
			
			public const int team_need_authentication = 2131296555;
			
			public const int team_nickname = 2131296556;
			
			public const int team_nickname_none = 2131296557;
			
			public const int team_not_allow_anyone_join = 2131296558;
			
			public const int team_not_exist = 2131296559;
			
			public const int team_notification_config = 2131296560;
			
			public const int team_notify_all = 2131296561;
			
			public const int team_notify_manager = 2131296562;
			
			public const int team_notify_mute = 2131296563;
			
			public const int team_send_message_not_allow = 2131296564;
			
			public const int team_settings_name = 2131296565;
			
			public const int team_settings_set_name = 2131296566;
			
			public const int team_transfer_failed = 2131296567;
			
			public const int team_transfer_success = 2131296568;
			
			public const int team_transfer_without_member = 2131296569;
			
			public const int team_update_cancel = 2131296570;
			
			public const int team_update_failed = 2131296571;
			
			public const int timer_default = 2131296572;
			
			public const int trans_voice_failed = 2131296573;
			
			public const int transfer_team = 2131296574;
			
			public const int unknow_size = 2131296575;
			
			public const int unsupport_desc = 2131296576;
			
			public const int unsupport_title = 2131296577;
			
			public const int update_failed = 2131296578;
			
			public const int update_success = 2131296579;
			
			public const int video_exception = 2131296580;
			
			public const int video_network_not_good = 2131296581;
			
			public const int video_play = 2131296582;
			
			public const int video_record = 2131296583;
			
			public const int video_record_begin = 2131296584;
			
			public const int video_record_short = 2131296585;
			
			public const int video_record_symbol = 2131296586;
			
			public const int voice_to_text = 2131296587;
			
			public const int waitfor_image_local = 2131296588;
			
			public const int withdrawn_msg = 2131296589;
			
			public const int withdrawn_msg_count_notify = 2131296590;
			
			public const int withdrawn_msg_not_count_notify = 2131296591;
			
			public const int without_content = 2131296592;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
#pragma warning disable 1591

namespace RaldeVik.Student.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}
		
		public partial class Xml
		{
			public const int file_paths = 2131165184;
			
			public const int image_share_filepaths = 2131165185;
			
			public const int provider_paths = 2131165186;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131165187;
			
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

// The app's Math.* and com.only.* code reads these ids as plain Resource.
public class Resource : RaldeVik.Student.Droid.Resource
{
}
