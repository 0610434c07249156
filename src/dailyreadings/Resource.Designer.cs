#pragma warning disable 1591

namespace dailyreadings {
	public class Resource {
		
		public Resource() {
		}
		
		public class Attribute {
			
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int Icon = 2130837504;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			private Id() {
			}
			
			// aapt resource value: 0x7f050001
			public const int pb = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int wv = 2131034112;
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040000
			public const int ApplicationName = 2130968576;
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
