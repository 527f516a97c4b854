/// <summary>
/// The game's shared state. The scripts signal each other through these static flags.
/// </summary>
public class AppController {
	public static int counter, goToLevel;
	public static bool iscylender, isDroping, droping2ndSwarei, IsDoorOpening, gameEnd, destroyBusStop,
		IsGreenMod, isLevelFailed, isFind, IsNext, isPicking;
}
