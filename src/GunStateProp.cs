/// <summary>
/// The gun's state: idle (may aim and fire), shooting (a shot is in flight) or reloading.
/// </summary>
public enum GunStateProp
{
	idle,
	shooting,
	reloading
}
