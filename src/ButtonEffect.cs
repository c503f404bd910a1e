/// <summary>
/// The idle pulse of the main menu's buttons once they have landed; the same as ScaleBtnEffect.
/// </summary>
public class ButtonEffect : ScaleBtnEffect {
}
