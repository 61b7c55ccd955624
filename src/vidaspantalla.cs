/// <summary>
/// Shows the count in contadorvidas.toques as one of twenty-one textures on this object's
/// GUITexture. Start runs once and sizes the pixel inset from the screen width. Update then checks
/// the count every frame and swaps in the matching image. A count outside 0 to 20 matches no
/// branch, so the last image assigned stays on screen.
/// </summary>
[System.Serializable]
public class vidaspantalla : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Textures assigned in the inspector. Texture numeroN is shown when the count equals N, for N
	/// from 0 to 20.
	/// </summary>
	public UnityEngine.Texture2D numero0;
	public UnityEngine.Texture2D numero1;
	public UnityEngine.Texture2D numero2;
	public UnityEngine.Texture2D numero3;
	public UnityEngine.Texture2D numero4;
	public UnityEngine.Texture2D numero5;
	public UnityEngine.Texture2D numero6;
	public UnityEngine.Texture2D numero7;
	public UnityEngine.Texture2D numero8;
	public UnityEngine.Texture2D numero9;
	public UnityEngine.Texture2D numero10;
	public UnityEngine.Texture2D numero11;
	public UnityEngine.Texture2D numero12;
	public UnityEngine.Texture2D numero13;
	public UnityEngine.Texture2D numero14;
	public UnityEngine.Texture2D numero15;
	public UnityEngine.Texture2D numero16;
	public UnityEngine.Texture2D numero17;
	public UnityEngine.Texture2D numero18;
	public UnityEngine.Texture2D numero19;
	public UnityEngine.Texture2D numero20;
	/// <summary>
	/// These are fractions of Screen.width that Start uses for the inset's width and height.
	/// </summary>
	public float tamanox;
	public float tamanoy;
	/// <summary>
	/// With the defaults of 0.30 and 0.03, a screen 1000 pixels wide gives a 300 by 30 pixel inset.
	/// </summary>
	public vidaspantalla()
	{
		this.tamanox = 0.30f;
		this.tamanoy = 0.03f;
	}
	/// <summary>
	/// Start fills this field, but Update assigns through the guiTexture property instead.
	/// </summary>
	private UnityEngine.GUITexture gui;
	public virtual void  Start()
	{
		gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		float nuevo_ancho = this.tamanox * UnityEngine.Screen.width;
		// Rect is a struct, so the inset is copied, edited and written back; assigning
		// gui.pixelInset.width directly would not compile.
		UnityEngine.Rect borde = gui.pixelInset;
		borde.width = nuevo_ancho;
		gui.pixelInset = borde;
		// The height is also scaled by Screen.width, so the bar keeps its proportions whatever the
		// screen height.
		float nuevo_alto = this.tamanoy * UnityEngine.Screen.width;
		borde = gui.pixelInset;
		borde.height = nuevo_alto;
		gui.pixelInset = borde;
	}
	
	public virtual void  Update()
	{
		// The static count is read fresh every frame, so the image follows any change to it
		// without a callback.
		int vidas = contadorvidas.toques;
		if(vidas == 20) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero20;
		}
		else if(vidas == 19) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero19;
		}
		else if(vidas == 18) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero18;
		}
		else if(vidas == 17) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero17;
		}
		else if(vidas == 16) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero16;
		}
		else if(vidas == 15) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero15;
		}
		else if(vidas == 14) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero14;
		}
		else if(vidas == 13) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero13;
		}
		else if(vidas == 12) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero12;
		}
		else if(vidas == 11) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero11;
		}
		else if(vidas == 10) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero10;
		}
		else if(vidas == 9) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero9;
		}
		else if(vidas == 8) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero8;
		}
		else if(vidas == 7) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero7;
		}
		else if(vidas == 6) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero6;
		}
		else if(vidas == 5) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero5;
		}
		else if(vidas == 4) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero4;
		}
		else if(vidas == 3) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero3;
		}
		else if(vidas == 2) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero2;
		}
		else if(vidas == 1) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero1;
		}
		else if(vidas == 0) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero0;
		}
	}
	
	public virtual void  Main()
	{
	}
}
