namespace DevExpress.UserSkins {
	/// <summary>
	/// The launcher's own skin. Its assembly is registered with the skin manager so that the
	/// skin name "TorvaNexDark" resolves.
	/// </summary>
	public class TorvaNexWinforms {
	}
}
