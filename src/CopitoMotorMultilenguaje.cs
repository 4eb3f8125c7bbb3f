/*
 * Picks one translation text at startup and exposes it as an array of lines for other components
 * to read. Each translation is a TextAsset assigned in the inspector, and English is required.
 * Awake reads the system language, takes the matching asset's text, and falls back to English when
 * that asset is unassigned or the language has no branch. It then splits the chosen text on '\n'
 * into the static lineasTextoMotorMultilenguaje array. Text components elsewhere read that array
 * by a 1-based line number, so Awake must run before they read it.
 */
using UnityEngine;
using UnityEngine.UI;


public class CopitoMotorMultilenguaje : MonoBehaviour {

	/// <summary>
	/// Set once in Awake from Application.systemLanguage and then compared against every language
	/// branch in turn.
	/// </summary>
	SystemLanguage idiomaSistema;
	/// <summary>
	/// Stays null until a branch assigns it. The check after the last branch relies on this null to
	/// detect a language with no branch.
	/// </summary>
	string textoElegido;
	/// <summary>
	/// Every translation file is indexed by line position, so line N must hold the same entry in
	/// every language, or a component will show a different entry after a language change.
	/// </summary>
	[Header("IDIOMA CAMBIA SI ESCRIBES SOLO UNO CHAVAL")]
	public TextAsset Afrikaans;
	public TextAsset Arabic;
	public TextAsset Basque;
	public TextAsset Belarusian;
	public TextAsset Bulgarian;
	public TextAsset Catalan;
	public TextAsset Chinese;
	public TextAsset Czech;
	public TextAsset Danish;
	public TextAsset Dutch;
	public TextAsset English;
	public TextAsset Estonian;
	public TextAsset Faroese;
	public TextAsset Finnish;
	public TextAsset French;
	public TextAsset German;
	public TextAsset Greek;
	public TextAsset Hebrew;
	public TextAsset Hugarian;
	public TextAsset Icelandic;
	public TextAsset Indonesian;
	public TextAsset Italian;
	public TextAsset Japanese;
	public TextAsset Korean;
	public TextAsset Latvian;
	public TextAsset Lithuanian;
	public TextAsset Norwegian;
	public TextAsset Polish;
	public TextAsset Portuguese;
	public TextAsset Romanian;
	public TextAsset Russian;
	public TextAsset SerboCroatian;
	public TextAsset Slovak;
	public TextAsset Slovenian;
	public TextAsset Spanish;
	public TextAsset Swedish;
	public TextAsset Thai;
	public TextAsset Turkish;
	public TextAsset Ukrainian;
	public TextAsset Unknown;
	public TextAsset Vietnamese;
	/// <summary>
	/// Static, so all readers share one array, and each instance's Awake overwrites it. For
	/// example, text "Hola\nAdios" becomes ["Hola", "Adios"], and a reader with line number 2 gets
	/// index 1, "Adios". A trailing newline adds a final empty element.
	/// </summary>
	public static string[]lineasTextoMotorMultilenguaje;

	void Start () {
	


	}
	
	/// <summary>
	/// Uses Awake rather than Start because Unity runs every Awake in a loaded scene before any
	/// Start. The Start methods that index the static array then find it already filled.
	/// </summary>
	void Awake(){
		// Every fallback reads English.text, so English must be present before any branch runs.
		// Without this check, a fallback would dereference a null asset.
		if (English == null) {
			Debug.LogWarning("IMPORTANTE --- EL IDIOMA INGLES ES OBLIGATORIO ASIGNARLO AL ADMINISTRADOR DE IDIOMAS CHAVAL");
			// Returning here leaves the static array unset. Application.Quit has no effect in the
			// Editor, so play continues there with the array still null.
			Application.Quit ();
			return;


		}

		// DECIR QUE IDIOMA ES Y DECIDIR QUE TEXTO SE USA
		idiomaSistema = Application.systemLanguage; 

		// Each language is a separate if rather than an else-if. Because idiomaSistema holds a
		// single value, at most one branch matches. Each branch uses its own asset when assigned
		// and otherwise uses English.
		if (idiomaSistema == SystemLanguage.Afrikaans ) {
			
			if (Afrikaans != null) {
				textoElegido = Afrikaans.text;
			}
			else{
				textoElegido = English.text;
			}
		}


		if (idiomaSistema == SystemLanguage.Arabic ) {

			if (Arabic != null) {
				textoElegido = Arabic.text;
			}
			else{
				textoElegido = English.text;
			}
		}			



		if (idiomaSistema == SystemLanguage.Basque ) {
			
			if (Basque != null) {
				textoElegido = Basque.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		if (idiomaSistema == SystemLanguage.Belarusian ) {
			
			if (Belarusian != null) {
				textoElegido = Belarusian.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		if (idiomaSistema == SystemLanguage.Bulgarian ) {
			
			if (Bulgarian != null) {
				textoElegido = Bulgarian.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		if (idiomaSistema == SystemLanguage.Catalan ) {
			
			if (Catalan != null) {
				textoElegido = Catalan.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		// This branch and the two after it map Chinese, ChineseSimplified and ChineseTraditional
		// to the same Chinese asset, so one file serves all three.
		if (idiomaSistema == SystemLanguage.Chinese ) {
			
			if (Chinese != null) {
				textoElegido = Chinese.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		if (idiomaSistema == SystemLanguage.ChineseSimplified ) {
			
			if (Chinese != null) {
				textoElegido = Chinese.text;
			}
			else{
				textoElegido = English.text;
			}
		}			

		if (idiomaSistema == SystemLanguage.ChineseTraditional ) {
			
			if (Chinese != null) {
				textoElegido = Chinese.text;
			}
			else{
				textoElegido = English.text;
			}
		}			

		if (idiomaSistema == SystemLanguage.Czech ) {
			
			if (Czech != null) {
				textoElegido = Czech.text;
			}
			else{
				textoElegido = English.text;
			}
		}	
		if (idiomaSistema == SystemLanguage.Danish ) {
			
			if (Danish != null) {
				textoElegido = Danish.text;
			}
			else{
				textoElegido = English.text;
			}
		}	

		if (idiomaSistema == SystemLanguage.Dutch ) {
			if (Dutch != null) {
				textoElegido = Dutch.text;
			} else {
				textoElegido = English.text;
			}		
		}

		// No null check is needed here, because English was confirmed non-null at the top of
		// Awake.
		if (idiomaSistema == SystemLanguage.English ) {
				textoElegido = English.text;
		}
		if (idiomaSistema == SystemLanguage.Estonian ) {

			if (Estonian != null) {
				textoElegido = Estonian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Faroese ) {

			if (Faroese != null) {
				textoElegido = Faroese.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Finnish ) {

			if (Finnish != null) {
				textoElegido = Finnish.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.French ) {

			if (French != null) {
				textoElegido = French.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.German ) {

			if (German != null) {
				textoElegido = German.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Greek ) {

			if (Greek != null) {
				textoElegido = Greek.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Hebrew ) {

			if (Hebrew != null) {
				textoElegido = Hebrew.text;
			} else {
				textoElegido = English.text;
			}		
		}

		// The Hungarian system language reads the field spelled Hugarian.
		if (idiomaSistema == SystemLanguage.Hungarian ) {

			if (Hugarian != null) {
				textoElegido = Hugarian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Icelandic ) {

			if (Icelandic != null) {
				textoElegido = Icelandic.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Indonesian ) {

			if (Indonesian != null) {
				textoElegido = Indonesian.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Italian ) {

			if (Italian != null) {
				textoElegido = Italian.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Japanese ) {

			if (Japanese != null) {
				textoElegido = Japanese.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Korean ) {

			if (Korean != null) {
				textoElegido = Korean.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Latvian ) {

			if (Latvian != null) {
				textoElegido = Latvian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Lithuanian ) {

			if (Lithuanian != null) {
				textoElegido = Lithuanian.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Norwegian ) {

			if (Norwegian != null) {
				textoElegido = Norwegian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Polish ) {

			if (Polish != null) {
				textoElegido = Polish.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Portuguese ) {

			if (Portuguese != null) {
				textoElegido = Portuguese.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Romanian ) {

			if (Romanian != null) {
				textoElegido = Romanian.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Russian ) {

			if (Russian != null) {
				textoElegido = Russian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.SerboCroatian ) {

			if (SerboCroatian != null) {
				textoElegido = SerboCroatian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Slovak ) {

			if (Slovak != null) {
				textoElegido = Slovak.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Slovenian ) {

			if (Slovenian != null) {
				textoElegido = Slovenian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Spanish ) {

			if (Spanish != null) {
				textoElegido = Spanish.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Swedish ) {

			if (Swedish != null) {
				textoElegido = Swedish.text;
			} else {
				textoElegido = English.text;
			}		
		}

		if (idiomaSistema == SystemLanguage.Thai ) {

			if (Thai != null) {
				textoElegido = Thai.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Turkish ) {

			if (Turkish != null) {
				textoElegido = Turkish.text;
			} else {
				textoElegido = English.text;
			}		
		}
		if (idiomaSistema == SystemLanguage.Ukrainian ) {

			if (Ukrainian != null) {
				textoElegido = Ukrainian.text;
			} else {
				textoElegido = English.text;
			}		
		}

		// An Unknown system language always gets the English text.
		if (idiomaSistema == SystemLanguage.Unknown ) {
			textoElegido = English.text;
		}


		// This is the last branch. Any system language not matched above still leaves textoElegido
		// null at this point.
		if (idiomaSistema == SystemLanguage.Vietnamese ) {
			if (Vietnamese != null) {
				textoElegido = Vietnamese.text;
			} else {
				textoElegido = English.text;
			}		
		}




		// This catch-all gives English to any language with no branch above. Because English is
		// non-null, textoElegido is always set before it is split on '\n' into the static array.
		if (textoElegido == null) {
			textoElegido = English.text;
		}


		//CAMBIA SIN IMPORTAR EN QUE IDIOMA ESTE
		lineasTextoMotorMultilenguaje = textoElegido.Split ('\n');







	}
}
