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
