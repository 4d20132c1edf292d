#pragma warning disable 1591

namespace RaldeVik.Student.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Drawable {
			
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
