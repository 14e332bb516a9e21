// Stand-in for NGUI (Tasharen's UI widget library) under the namespace Engine, as some of the game's files name it
// (`using UILabel = Engine.UILabel;`). Engine.UILabel is NGUI's UILabel.
namespace Engine
{
	public class UILabel : global::UILabel { }
}
