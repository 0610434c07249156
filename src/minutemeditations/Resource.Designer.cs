#pragma warning disable 1591

namespace minutemeditations {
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
			
			// aapt resource value: 0x7f050000
			public const int tv1 = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int tv2 = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int wv1 = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int tv4 = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int wvDonate = 2131034116;
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
