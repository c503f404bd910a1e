/// <summary>
/// Holds the task flags that the level scripts, Drag and CollisionScript share. It is one instance
/// for the whole run, so the flags keep their values across scene loads, which is why each level
/// clears the ones it uses in Start.
/// </summary>
public class GameManager {

	public static GameManager Instance = new GameManager ();

	public bool throne_1;
	public bool throne_2;
	public bool throne_3;
	public bool throne_4;
	public bool throne_5;
	public bool throne_6;
	public bool throne_7;
	public bool throne_8;
	public bool throne_9;

	public bool leaf1;
	public bool leaf2;
	public bool leaf3;
	public bool leaf4;

	public bool dust1_2;
	public bool dust1;
	public bool dust2;
	public bool dust3;
	public bool dust4;
	public bool dust6;
	public bool dust7;

	public bool egg1;
	public bool egg2;
	public bool egg3;

	public bool nest;

	public bool web1;
	public bool web2;
	public bool web3;

	public bool nail1;
	public bool nail2;
	public bool nail3;
	public bool nail4;
}
