#pragma warning disable 1591

namespace RaldeVik.Student.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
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
