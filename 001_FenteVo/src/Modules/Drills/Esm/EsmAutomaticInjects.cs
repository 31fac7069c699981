namespace FenteVo.Modules.Drills.Esm {

	/// <summary>
	/// Does not derive from the drill document base.
	/// </summary>
	public class EsmAutomaticInjects {

	}

}
