// Stand-in for DevExpress's skin engine, which no registry here serves. It keeps what it is
// given and paints nothing: the forms keep the look of Windows Forms.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace DevExpress.Skins {

	public class SkinManager {

		public static SkinManager Default { get; } = new SkinManager();

		public static bool FormSkinsEnabled { get; private set; }

		public List<Assembly> Assemblies { get; } = new List<Assembly>();

		public void RegisterAssembly(Assembly assembly) {
			Assemblies.Add(assembly);
		}

		public static void EnableFormSkins() {
			FormSkinsEnabled = true;
		}
	}
}

namespace DevExpress.LookAndFeel {

	public class UserLookAndFeel {

		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

		public string SkinName { get; set; }
	}
}

namespace DevExpress.Utils {

	public class AppearanceObject {

		public static Font DefaultFont { get; set; }
	}
}

namespace DevExpress.Utils.Svg {

	public class SvgImage {

		public SvgImage(System.IO.Stream stream) {
			using (var reader = new System.IO.StreamReader(stream))
				Xml = reader.ReadToEnd();
		}

		public string Xml { get; }
	}
}
