// Positions in an entity's stat list that CharacterControl reads directly.
public class Ents {
	public enum StaticStats {
		JumpPower = 0, // jumps scale with the strength slot
		Speed = 3
	}
}
