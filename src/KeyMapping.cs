/*
 * Represents one bindable input, either a key or a signed joystick axis, that reports its value,
 * shows a name and round-trips through a text save format of "Key:<KeyCode>" or
 * "Axis:<axis>:<sign>". ScanForAnyInput builds a binding from whatever is pressed, preferring keys
 * over axes.
 */
using UnityEngine;

[System.Serializable]
public abstract class InputElement {

	public enum InputType : int {
		Hold = 0,
		Down = 1,
		Up = 2,
	}
	public abstract InputType GetInputType();
	public abstract string DisplayName();
	public abstract float Value();
	public abstract string ToSaveString();

	public static InputElement FromSaveString(string saveString) {
		if (saveString.StartsWith("Key:"))
			return InputElementKey.FromSaveString(saveString);
		if (saveString.StartsWith("Axis:"))
			return InputElementAxis.FromSaveString(saveString);
		// Strings with neither prefix give null.
		return null;
	}

	public static InputElement ScanForAnyInput() {
		InputElement result = InputElementKey.ScanForAnyKey();
		if (result == null)
			result = InputElementAxis.ScanForAnyAxis();
		return result;
	}
}

[System.Serializable]
public class InputElementKey : InputElement {
	public KeyCode keyCode;

	private InputType keyInputType;

	public InputElementKey(KeyCode code) {
		keyCode = code;
	}

	public override string DisplayName() {
		return keyCode.ToString();
	}

	public override float Value() {
		// Up is tested after Down, so a press and release in the same frame records Up.
		InputType value = InputType.Hold;
		if (Input.GetKeyDown(keyCode))
		{
			value = InputType.Down;
		}
		if (Input.GetKeyUp(keyCode))
		{
			value = InputType.Up;
		}
		keyInputType = value;
		if (Input.GetKey(keyCode)) return 1;
		return 0;
	}

	public override InputType GetInputType() {
		InputType value = InputType.Hold;
		if (Input.GetKeyDown(keyCode))
		{
			value = InputType.Down;
		}
		if (Input.GetKeyUp(keyCode))
		{
			value = InputType.Up;
		}
		keyInputType = value;
		return value;
	}

	public override string ToSaveString() {
		return "Key:" + keyCode;
	}

	public static InputElementKey FromSaveString(string saveString) {
		// Skips the four characters of "Key:"; Enum.Parse throws if the rest is not a KeyCode
		// name.
		string keyCodeName = saveString.Substring(4);
		KeyCode keyCode = (KeyCode)System.Enum.Parse(typeof(KeyCode), keyCodeName);
		return new InputElementKey(keyCode);
	}

	public static InputElementKey ScanForAnyKey() {
		foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode))) {
			if (Input.GetKey(key))
				return new InputElementKey(key);
		}
		return null;
	}
}

[System.Serializable]
public class InputElementAxis : InputElement {
	private string axis;
	private float sign;
	private InputType axisInputType = InputType.Down;

	public InputElementAxis(string axis, float sign) {
		this.axis = axis;
		this.sign = sign;
	}

	public override InputType GetInputType() {
		return axisInputType;
	}

	public override string DisplayName() {
		return axis + (sign > 0 ? " > 0" : " < 0");
	}

	public override float Value() {
		float result = Input.GetAxisRaw(axis);
		// The sign flips the reading so only the bound direction counts: raw -0.6 with sign -1
		// gives 0.6, while raw 0.6 with sign -1 gives 0.
		return Mathf.Clamp01(result * sign);
	}

	public override string ToSaveString() {
		return "Axis:" + axis + ":" + sign;
	}

	public static InputElementAxis FromSaveString(string saveString) {
		string[] parts = saveString.Split(':');
		float floatResult;
		// A sign that fails to parse becomes 0, which makes Value return 0 for any reading.
		float.TryParse(parts[2], out floatResult);
		return new InputElementAxis(parts[1], floatResult);
	}

	public static InputElementAxis ScanForAnyAxis() {
		// Polls Joy1Axis1 through Joy2Axis4 and binds the first one moved past 0.25, keeping only
		// its direction.
		for (int i = 1; i <= 2; i++) {
			for (int j = 1; j <= 4; j++) {
				string axis = string.Format("Joy{0}Axis{1}", i, j);
				float value = Input.GetAxisRaw(axis);
				if (Mathf.Abs(value) > 0.25f) {
					Debug.Log(axis + " value: " + value);
					return new InputElementAxis(axis, Mathf.Sign(value));
				}
   		   }
		}
		return null;
	}
}
