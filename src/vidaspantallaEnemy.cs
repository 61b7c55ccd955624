/// <summary>
/// Shows the Enemy object's current vida, measured against its value at Start, as one of twenty-one
/// textures on this GUITexture. Start sizes the pixel inset the same way vidaspantalla does and
/// stores the starting vida in VidaOrigen. Update then turns the current share into a whole number
/// from 0 to 20 each frame and picks the matching texture. Start must run first, because Update
/// divides by VidaOrigen.
/// </summary>
[System.Serializable]
public class vidaspantallaEnemy : UnityEngine.MonoBehaviour
{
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
	public float tamanox;
	public float tamanoy;
	/// <summary>
	/// Enemy must be assigned and must carry a seguir component, or Start fails when it reads vida.
	/// </summary>
	public UnityEngine.GameObject Enemy;
	/// <summary>
	/// Start fills this with the starting vida and uses it as the full-health reference, so any
	/// value set in the inspector is overwritten.
	/// </summary>
	public float VidaOrigen;
	public vidaspantallaEnemy()
	{
		this.tamanox = 0.30f;
		this.tamanoy = 0.03f;
	}
	private UnityEngine.GUITexture gui;
	public virtual void  Start()
	{
		gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		// Sizing works as in vidaspantalla: with the defaults, a screen 1000 pixels wide gives a
		// 300 by 30 pixel inset.
		float nuevo_ancho = this.tamanox * UnityEngine.Screen.width;
		UnityEngine.Rect borde = gui.pixelInset;
		borde.width = nuevo_ancho;
		gui.pixelInset = borde;
		float nuevo_alto = this.tamanoy * UnityEngine.Screen.width;
		borde = gui.pixelInset;
		borde.height = nuevo_alto;
		gui.pixelInset = borde;
		// vida is read only once here, so later damage is measured against the enemy's vida at the
		// moment this overlay starts.
		seguir seguir1 = (seguir)Enemy.GetComponent(typeof(seguir));
		VidaOrigen = seguir1.vida;
	}
	
	public virtual void  Update()
	{
		// The component is fetched every frame. Once the guard is removed after its death, the
		// overlay keeps its last image.
		if(!this.Enemy) {
			return;
		}
		seguir seguir1 = (seguir)Enemy.GetComponent(typeof(seguir));
		float Vida = seguir1.vida;
		// This scales the health share to the range 0 to 20. For example, VidaOrigen 50 and Vida
		// 37 give 14.8. If VidaOrigen is 0, the result is infinite or NaN and no branch below
		// matches.
		float separa = Vida / VidaOrigen * 20;
		// Round returns the nearest whole number, and a half goes to the even neighbour: 14.8
		// becomes 15 and shows numero15, while 12.5 becomes 12.
		float num = UnityEngine.Mathf.Round(separa);
		// Round always yields whole numbers, so exact equality works here. Above 20, when vida has
		// risen past its start, or below 0, nothing is assigned and the previous image stays.
		if(num == 20) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero20;
		}
		else if(num == 19) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero19;
		}
		else if(num == 18) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero18;
		}
		else if(num == 17) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero17;
		}
		else if(num == 16) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero16;
		}
		else if(num == 15) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero15;
		}
		else if(num == 14) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero14;
		}
		else if(num == 13) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero13;
		}
		else if(num == 12) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero12;
		}
		else if(num == 11) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero11;
		}
		else if(num == 10) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero10;
		}
		else if(num == 9) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero9;
		}
		else if(num == 8) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero8;
		}
		else if(num == 7) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero7;
		}
		else if(num == 6) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero6;
		}
		else if(num == 5) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero5;
		}
		else if(num == 4) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero4;
		}
		else if(num == 3) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero3;
		}
		else if(num == 2) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero2;
		}
		else if(num == 1) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero1;
		}
		else if(num == 0) {
			this.guiTexture.texture = (UnityEngine.Texture)this.numero0;
		}
	}
	
	public virtual void  Main()
	{
	}
}
