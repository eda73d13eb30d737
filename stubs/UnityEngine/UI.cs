// Stand-in for UnityEngine.UI's Text, Image and RawImage, which draw nothing here.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public bool IsActive()
		{
			return isActiveAndEnabled;
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
	}

	public class RawImage : Graphic
	{
	}
}
