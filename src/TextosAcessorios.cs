/*
 * Keeps a display name in the chosen language for each accessory code and returns it by code.
 * Awake allocates a 60-slot array indexed by the integer value of CodigosAcessorios. OnEnable
 * reads the language from Opcoes and has ConsomeTextos write that language's names into the slots.
 * GetNome turns a code string into an enum value and returns the stored name, or "n/a". Unity runs
 * Awake before OnEnable, so the array exists before it is filled, and each later enable fills it
 * again with the current language.
 */
using UnityEngine;

/// <summary>
/// Classe que armazena os textos associados aos acessórios.
/// </summary>
[System.Serializable]
public class TextosAcessorios : MonoBehaviour
{
	/// <summary>
	/// Indexed by the integer value of a CodigosAcessorios member, so every code used here must
	/// cast to a value from 0 to 59. A larger or negative value makes both filling and lookup throw
	/// IndexOutOfRangeException. Slots stay null until ConsomeTextos writes them.
	/// </summary>
	string[] arrayDeNomes;

	/// <summary>
	/// A subclass that overrides Awake without calling this one leaves the array null. The first
	/// ConsomeTextos call would then throw NullReferenceException.
	/// </summary>
	public virtual void Awake ()
	{
		// Allocated once per component, and re-enabling does not reallocate it, so names written
		// earlier stay until overwritten. Sixty matches the number of codes each language block
		// below assigns.
		arrayDeNomes = new string [60];
	}

	public virtual void OnEnable ()
	{
		// Runs on every enable. A language changed in Opcoes therefore takes effect the next time
		// this component is enabled, not while it stays enabled.
		Idioma idioma = Opcoes.GetOpcoes ().GetIdioma ();
		// NENHUM means no language has been chosen yet, so English is the fallback. Any other value
		// that is neither PORTUGUESE nor ENGLISH fills nothing, and the names stay as they were
		// before.
		if (idioma == Idioma.NENHUM)	// proteção de primeira execução
			idioma = Idioma.ENGLISH;
		// Writes into the existing slots without clearing the array first, so only the slots a
		// language block assigns are replaced.
		ConsomeTextos (idioma);
	}

	/// <summary>
	/// Retorna o nome do acessório correspondente ao código passado como parâmetro.
	/// </summary>
	public virtual string GetNome (string cod)
	{
		// This Enum.Parse overload is case-sensitive, so the code is uppercased first. For
		// example, "cartola" becomes "CARTOLA" and parses to CodigosAcessorios.CARTOLA, which
		// gives "Cartola" in Portuguese or "Topper hat" in English. A null code throws on ToUpper,
		// and a name that matches no member makes Enum.Parse throw ArgumentException, so neither
		// case reaches the "n/a" fallback. A numeric string such as "5" also parses and is used
		// directly as the index.
		string txt = arrayDeNomes [(int)ConverteStringParaEnum (cod.ToUpper ())];

		// Slots that ConsomeTextos never fills stay null; they and empty ones give "n/a".
		return !string.IsNullOrEmpty(txt) ? txt : "n/a";
	}

	/// <summary>
	/// Retorna o tweet do acessórios correspondente ao código passado como parâmetro.
	/// Metodo nao utilizado para esta classe.
	/// </summary>
	public virtual string GetTweet (string cod)
	{
		// Returns null whatever the code, so a caller that treats the result as text must check
		// for null first.
		return null;
	}

	/// <summary>
	/// Converte a string passada como parâmetro em um enum.
	/// </summary>
	public virtual CodigosAcessorios ConverteStringParaEnum (string txt)
	{
		// Matches the member name exactly, so callers that need case-insensitive lookup must
		// uppercase first, as GetNome does. Enum.Parse also accepts numeric strings and
		// comma-separated names, and either can yield a value that names no single member.
		return (CodigosAcessorios)System.Enum.Parse (typeof(CodigosAcessorios), txt);
	}

	/// <summary>
	/// Preenche os nomes dos acessórios no idioma passado como parâmetro.
	/// </summary>
	public virtual void ConsomeTextos (Idioma idioma)
	{
		// Portugues
		if (idioma == Idioma.PORTUGUESE) {
			// Each assignment replaces whatever the slot held, including a name written by an
			// earlier English fill. The two language blocks are separate if statements rather than
			// else-if. Since an Idioma value equals at most one of them, at most one block runs
			// per call.
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE] = "Boné";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_VERMELHO] = "Boné Vermelho";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_PRETO] = "Boné para frente";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_GAMEPLAYRJ] = "Boné GameplayRJ";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_M] = "Boné M";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_QUALARIO] = "Boné Qualario";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_LAFENIX] = "Boné La Fênix";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_CAPO] = "Gorro camuflado";
			arrayDeNomes [(int)CodigosAcessorios.CEREBRO] = "Cérebro";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU] = "Chapéu de Mago";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_GAS] = "Máscara de gás";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_VIKING] = "Capacete Viking";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_SOLDADO] = "Capacete de soldado";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_COWBOY] = "Chapéu de Cowboy";
			arrayDeNomes [(int)CodigosAcessorios.CARTOLA] = "Cartola";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_GALO] = "Boné Galo Frito";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_MONARK] = "Boné Monark";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_IRMAOSPIOLOGO] = "Boné Irmãos Piologo";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_FESTA] = "Chapéu de festa";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_GAS_MEDIEVAL] = "Máscara de gás medieval";
			arrayDeNomes [(int)CodigosAcessorios.CAMISETA] = "Camiseta branca";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUSURF] = "Mussousurf";
			arrayDeNomes [(int)CodigosAcessorios.CAMELO] = "Estampa de Camelo";
			arrayDeNomes [(int)CodigosAcessorios.MAMILO] = "Mamilos Molengas";
			arrayDeNomes [(int)CodigosAcessorios.SUNGAS] = "Deixa de recalque";
			arrayDeNomes [(int)CodigosAcessorios.GAMEPLAYRJ_CAMISA] = "GameplayRJ";
			arrayDeNomes [(int)CodigosAcessorios.LAFENIX_CAMISA] = "La Fênix";
			arrayDeNomes [(int)CodigosAcessorios.CAMISA] = "Uniforme camuflado";
			arrayDeNomes [(int)CodigosAcessorios.FOGO] = "Em chamas";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUSTYLE] = "Mussoustyle";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUMANGO] = "Mussoumango";
			arrayDeNomes [(int)CodigosAcessorios.BONDE] = "Bonde das Latifas";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUDOSCAMPEOES] = "Dos campeões";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUART] = "Mussouart";
			arrayDeNomes [(int)CodigosAcessorios.CHOCOLATV] = "ChocolaTV";
			arrayDeNomes [(int)CodigosAcessorios.GALOFRITO] = "Galo Frito";
			arrayDeNomes [(int)CodigosAcessorios.GAYBOL] = "Gaybol";
			arrayDeNomes [(int)CodigosAcessorios.ASSOPRAFITAS] = "AssopraFitas";
			arrayDeNomes [(int)CodigosAcessorios.MONARK] = "Monark";
			arrayDeNomes [(int)CodigosAcessorios.IRMAOSPIOLOGO] = "Irmãos Piologo";
			arrayDeNomes [(int)CodigosAcessorios.CHAPELAO] = "Chapéu Panamenho";
			arrayDeNomes [(int)CodigosAcessorios.BOINA] = "Boina";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEUCANGACEIRO] = "Chapéu de Cangaceiro";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_DINOSSAURO] = "Chapéu Dinossauro";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_BIZARRA] = "Máscara Bizarra";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_CANAL_CANALHA] = "Boné Canal Canalha";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_LUGH] = "Boné Banda Lugh";
			arrayDeNomes [(int)CodigosAcessorios.CANAL_CANALHA] = "Canal Canalha";
			arrayDeNomes [(int)CodigosAcessorios.AQUIPODE] = "Aquipode";
			arrayDeNomes [(int)CodigosAcessorios.LUGH] = "Banda Lugh";
			arrayDeNomes [(int)CodigosAcessorios.MYSTERY_GUITARMAN] = "Mystery Guitarman";
			arrayDeNomes [(int)CodigosAcessorios.ROUPA_SUJA] = "Roupa Suja";
			arrayDeNomes [(int)CodigosAcessorios.BOM_RAPAZ] = "Bom rapaz";
			arrayDeNomes [(int)CodigosAcessorios.ARNOLD] = "Estilo Arnold";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_MURIÇOCA] = "Boné Muca Muriçoca";
			arrayDeNomes [(int)CodigosAcessorios.MURIÇOCA] = "Muca Muriçoca";
			arrayDeNomes [(int)CodigosAcessorios.ESTILO_NOEL] = "Estilo Noel";
			arrayDeNomes [(int)CodigosAcessorios.GORRO_PAPAI_NOEL] = "Gorro do Papai Noel";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_TRICORNIO] = "Tricórnio";
			arrayDeNomes [(int)CodigosAcessorios.ZUMBI] = "Zumbi";
	
		} 
		// Ingles
		if (idioma == Idioma.ENGLISH) {
			// Reached for an explicit English choice and also for the NENHUM fallback applied in
			// OnEnable. It assigns the same 60 codes, in the same order, as the Portuguese block.
			// Switching language therefore replaces every name instead of leaving a mix of the
			// two.
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE] = "Cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_VERMELHO] = "Red cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_PRETO] = "Black cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_GAMEPLAYRJ] = "GameplayRJ's cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_M] = "M Cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_QUALARIO] = "Qualario's cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_LAFENIX] = "La Fenix's Cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_CAPO] = "Camouflaged uniform";
			arrayDeNomes [(int)CodigosAcessorios.CEREBRO] = "Brain";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU] = "Wizard hat";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_GAS] = "Gas Mask";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_VIKING] = "Viking helmet";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_SOLDADO] = "Soldier helmet";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_COWBOY] = "Cowboy hat";
			arrayDeNomes [(int)CodigosAcessorios.CARTOLA] = "Topper hat";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_GALO] = "Galo Frito's cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_MONARK] = "Monark's cap";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_IRMAOSPIOLOGO] = "Piologo brothers cap";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_FESTA] = "Party hat";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_GAS_MEDIEVAL] = "Medieval gas mask";
			arrayDeNomes [(int)CodigosAcessorios.CAMISETA] = "White T-shirt";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUSURF] = "Mussousurf";
			arrayDeNomes [(int)CodigosAcessorios.CAMELO] = "Camel print";
			arrayDeNomes [(int)CodigosAcessorios.MAMILO] = "Mamilos Molengas";
			arrayDeNomes [(int)CodigosAcessorios.SUNGAS] = "Deixa de recalque";
			arrayDeNomes [(int)CodigosAcessorios.GAMEPLAYRJ_CAMISA] = "GameplayRJ";
			arrayDeNomes [(int)CodigosAcessorios.LAFENIX_CAMISA] = "La Fenix";
			arrayDeNomes [(int)CodigosAcessorios.CAMISA] = "Camouflaged";
			arrayDeNomes [(int)CodigosAcessorios.FOGO] = "On fire";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUSTYLE] = "Mussoustyle";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUMANGO] = "Mussoumango";
			arrayDeNomes [(int)CodigosAcessorios.BONDE] = "Bonde das Latifas";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUDOSCAMPEOES] = "Champions";
			arrayDeNomes [(int)CodigosAcessorios.MUSSOUART] = "Mussouart";
			arrayDeNomes [(int)CodigosAcessorios.CHOCOLATV] = "ChocolaTV";
			arrayDeNomes [(int)CodigosAcessorios.GALOFRITO] = "Galo Frito";
			arrayDeNomes [(int)CodigosAcessorios.GAYBOL] = "Gaybol";
			arrayDeNomes [(int)CodigosAcessorios.ASSOPRAFITAS] = "AssopraFitas";
			arrayDeNomes [(int)CodigosAcessorios.MONARK] = "Monark";
			arrayDeNomes [(int)CodigosAcessorios.IRMAOSPIOLOGO] = "Piologo brothers";
			arrayDeNomes [(int)CodigosAcessorios.CHAPELAO] = "Panamá Hat";
			arrayDeNomes [(int)CodigosAcessorios.BOINA] = "Beret";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEUCANGACEIRO] = "Cangaceiro's hat";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_DINOSSAURO] = "Dinosaur Hat";
			arrayDeNomes [(int)CodigosAcessorios.MASCARA_BIZARRA] = "Bizarre Mask";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_CANAL_CANALHA] = "Canal Canalha's hat";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_LUGH] = "Lugh Celtic Punk's hat";
			arrayDeNomes [(int)CodigosAcessorios.CANAL_CANALHA] = "Canal Canalha";
			arrayDeNomes [(int)CodigosAcessorios.AQUIPODE] = "Aquipode";
			arrayDeNomes [(int)CodigosAcessorios.LUGH] = "Lugh Celtic Punk";
			arrayDeNomes [(int)CodigosAcessorios.MYSTERY_GUITARMAN] = "Mystery Guitarman";
			arrayDeNomes [(int)CodigosAcessorios.ROUPA_SUJA] = "Dirty clothes";
			arrayDeNomes [(int)CodigosAcessorios.BOM_RAPAZ] = "Good boy";
			arrayDeNomes [(int)CodigosAcessorios.ARNOLD] = "Arnold Style";
			arrayDeNomes [(int)CodigosAcessorios.CAPACETE_MURIÇOCA] = "Muca Muriçoca's hat";
			arrayDeNomes [(int)CodigosAcessorios.MURIÇOCA] = "Muca Muriçoca";
			arrayDeNomes [(int)CodigosAcessorios.ESTILO_NOEL] = "Santa's style";
			arrayDeNomes [(int)CodigosAcessorios.GORRO_PAPAI_NOEL] = "Santa's hat";
			arrayDeNomes [(int)CodigosAcessorios.CHAPEU_TRICORNIO] = "Tricorne";
			arrayDeNomes [(int)CodigosAcessorios.ZUMBI] = "Zombie";
		} 
	}

}
