/*
 * Describes a store product with an id for each store. GetCodigoDeLoja returns codigoPSM.
 */
using System;

[Serializable]
public class Produto
{
	public string nome;

	public int quantidade;

	public string preco;

	public TipoProduto tipo;

	public string codigo;

	public string codigoGoogleIAB;

	public string codigoAppStore;

	public string codigoOuya;

	public string codigoWindowsStore;

	public string codigoWindowsStoreApps;

	public string codigoPSM;

	public string testeCodigo;

	public bool consumoImediato;

	public string descricao;

	public Produto()
	{
		// preco starts as an empty string rather than null.
		preco = string.Empty;
	}

	public virtual string GetQuantidadeString()
	{
		// The "0,0" format gives at least two digits with grouping, so 5 becomes 05 and 1500
		// becomes 1,500 in a culture that uses commas.
		return quantidade.ToString("0,0");
	}

	public virtual string GetCodigoDeLoja()
	{
		string _c = codigo;
		_c = codigoPSM;
		return _c;
	}
}
