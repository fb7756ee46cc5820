/*
 * Registers the skin assembly with the DevExpress skin manager whenever this component is
 * constructed, the same call Main makes at startup.
 */
using System.ComponentModel;
using System.Reflection;
using DevExpress.Skins;
using DevExpress.UserSkins;

namespace PortableAppLauncher.Classes {
	class SkinRegistration : Component {
		public SkinRegistration() {
			SkinManager.Default.RegisterAssembly(typeof(TorvaNexWinforms).Assembly);
		}
	}
}
