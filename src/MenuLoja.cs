/*
 * Runs an in-app store menu as a small state machine around ComprasPlugin. Awake builds a fixed
 * catalog of nine products, and OnEnable marks the store open, enters CONECTANDO and starts the
 * plugin. The string-message handlers below then move the state from connecting, to fetching
 * prices, to waiting, buying, delivering and restoring. A completed purchase reaches
 * SucessoNaCompra, which extracts the product code for the running platform and passes it to
 * EntregarCompra. EntregarCompra credits coins or emeralds, or sets the unlock flags, and saves
 * the player data.
 */
using System;
using System.Collections;
using Boomlagoon.JSON;
using UnityEngine;

[Serializable]
public class MenuLoja : SubMenuPrincipal
{
    /// <summary>
    /// Catalog built by SetupProdutos. Handlers refer to the fixed index 8 for the visual unlock
    /// item, so the order of entries matters.
    /// </summary>
    protected Produto[] produtos;
    protected int tipoLoja;
    /// <summary>
    /// Current state. SetEstadoLoja moves the old value into ultimoEstado before replacing it.
    /// </summary>
    protected EstadoLoja estadoDaLoja;
    protected EstadoLoja ultimoEstado;
    /// <summary>
    /// True in every state except AGUARDANDO_USUARIO.
    /// </summary>
    protected bool ocupada;
    /// <summary>
    /// Static, so it is shared by every MenuLoja instance. Any OnEnable sets it, and any OnDisable
    /// clears it.
    /// </summary>
    protected static bool lojaAberta;

    public virtual void SetTipo(int tipo)
    {
        tipoLoja = tipo;
    }

    protected virtual void SetEstadoLoja(EstadoLoja estado)
    {
        // Only one step of history is kept. After COMPRANDO is set from AGUARDANDO_USUARIO,
        // ultimoEstado holds AGUARDANDO_USUARIO.
        ultimoEstado = estadoDaLoja;
        if (estado == EstadoLoja.AGUARDANDO_USUARIO)
        {
            ocupada = false;
        }
        else
        {
            ocupada = true;
        }
        estadoDaLoja = estado;
    }

    protected virtual EstadoLoja GetEstadoLoja()
    {
        return estadoDaLoja;
    }

    protected virtual EstadoLoja GetUltimoEstadoDaLoja()
    {
        return ultimoEstado;
    }

    public static bool LojaAberta()
    {
        return lojaAberta;
    }

    public override void Awake()
    {
        base.Awake();
        SetupProdutos();
        // Runs after SetupProdutos. An ErroNoPlugin before any state change therefore falls back
        // to INDISPONIVEL.
        ultimoEstado = EstadoLoja.INDISPONIVEL;
    }

    public override void OnEnable()
    {
        lojaAberta = true;
        SetEstadoLoja(EstadoLoja.CONECTANDO);
        // Passes this GameObject's name to the plugin each time the menu is enabled, and OnDisable
        // shuts the plugin down again.
        ComprasPlugin.Inicializar(gameObject.name);
    }

    public override void OnDisable()
    {
        ComprasPlugin.Encerrar();
        // Clears the store type on every disable, so SetTipo must be called again before the next
        // opening if a type is needed.
        tipoLoja = 0;
        lojaAberta = false;
    }

    public virtual void SetupProdutos()
    {
        Produto produto = null;
        // Fixed size of nine. Indices 0–3 hold coin packs, 4–7 hold emerald packs and 8 holds the
        // visual unlock. Only the unlock is created with consumoImediato false.
        produtos = new Produto[9];
        produto = new Produto();
        produto.quantidade = 10000;
        produto.tipo = TipoProduto.MOEDAS;
        produto.codigo = "p0001";
        produto.codigoGoogleIAB = "moedas_001";
        produto.codigoAppStore = "moedas_001";
        produto.codigoOuya = "moedas_001";
        produto.codigoWindowsStore = "moedas_001";
        produto.codigoWindowsStoreApps = "moedas_001";
        produto.codigoPSM = "PCTM01";
        produto.consumoImediato = true;
        produtos[0] = produto;
        produto = new Produto();
        produto.quantidade = 50000;
        produto.tipo = TipoProduto.MOEDAS;
        produto.codigo = "p0002";
        produto.codigoGoogleIAB = "moedas_002";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.moedas_002";
        produto.codigoOuya = "moedas_002";
        produto.codigoWindowsStore = "moedas_002";
        produto.codigoWindowsStoreApps = "moedas_002";
        produto.codigoPSM = "PCTM02";
        produto.consumoImediato = true;
        produtos[1] = produto;
        produto = new Produto();
        produto.quantidade = 130000;
        produto.tipo = TipoProduto.MOEDAS;
        produto.codigo = "p0009";
        produto.codigoGoogleIAB = "moedas_005";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.moedas_005";
        produto.codigoOuya = "moedas_005";
        produto.codigoWindowsStore = "moedas_005";
        produto.codigoWindowsStoreApps = "moedas_005";
        produto.codigoPSM = "PCTM05";
        produto.consumoImediato = true;
        produtos[2] = produto;
        produto = new Produto();
        produto.quantidade = 300000;
        produto.tipo = TipoProduto.MOEDAS;
        produto.codigo = "p0003";
        produto.codigoGoogleIAB = "moedas_003";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.moedas_003";
        produto.codigoOuya = "moedas_003";
        produto.codigoWindowsStore = "moedas_003";
        produto.codigoWindowsStoreApps = "moedas_003";
        produto.codigoPSM = "PCTM03";
        produto.consumoImediato = true;
        produtos[3] = produto;
        produto = new Produto();
        produto.quantidade = 30;
        produto.tipo = TipoProduto.ESMERALDAS;
        produto.codigo = "p0005";
        produto.codigoGoogleIAB = "esmeraldas_001";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.esmeraldas_001";
        produto.codigoOuya = "esmeraldas_001";
        produto.codigoWindowsStore = "esmeraldas_001";
        produto.codigoWindowsStoreApps = "esmeraldas_001";
        produto.codigoPSM = "PCTE01";
        produto.consumoImediato = true;
        produtos[4] = produto;
        produto = new Produto();
        produto.quantidade = 150;
        produto.tipo = TipoProduto.ESMERALDAS;
        produto.codigo = "p0006";
        produto.codigoGoogleIAB = "esmeraldas_002";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.esmeraldas_002";
        produto.codigoOuya = "esmeraldas_002";
        produto.codigoWindowsStore = "esmeraldas_002";
        produto.codigoWindowsStoreApps = "esmeraldas_002";
        produto.codigoPSM = "PCTE02";
        produto.consumoImediato = true;
        produtos[5] = produto;
        produto = new Produto();
        produto.quantidade = 390;
        produto.tipo = TipoProduto.ESMERALDAS;
        produto.codigo = "p0010";
        produto.codigoGoogleIAB = "esmeraldas_005";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.esmeraldas_005";
        produto.codigoOuya = "esmeraldas_005";
        produto.codigoWindowsStore = "esmeraldas_005";
        produto.codigoWindowsStoreApps = "esmeraldas_005";
        produto.codigoPSM = "PCTE05";
        produto.consumoImediato = true;
        produtos[6] = produto;
        produto = new Produto();
        produto.quantidade = 900;
        produto.tipo = TipoProduto.ESMERALDAS;
        produto.codigo = "p0007";
        produto.codigoGoogleIAB = "esmeraldas_003";
        produto.codigoAppStore = "com.RenraniaInteractive.QualarioGame.esmeraldas_003";
        produto.codigoOuya = "esmeraldas_003";
        produto.codigoWindowsStore = "esmeraldas_003";
        produto.codigoWindowsStoreApps = "esmeraldas_003";
        produto.codigoPSM = "PCTE03";
        produto.consumoImediato = true;
        produtos[7] = produto;
        produto = new Produto();
        produto.tipo = TipoProduto.DESBLOQUEAR_VISUAL;
        produto.codigo = "p0012";
        // Unlike the other entries, quantidade here is a coin amount that EntregarCompra grants
        // together with the unlock flag.
        produto.quantidade = 30000;
        produto.codigoGoogleIAB = string.Empty;
        produto.codigoAppStore = string.Empty;
        produto.codigoOuya = string.Empty;
        produto.codigoWindowsStore = string.Empty;
        produto.codigoWindowsStoreApps = string.Empty;
        produto.codigoPSM = "DESVIS";
        produto.consumoImediato = false;
        produtos[8] = produto;
    }

    public virtual void ResgatarCompras()
    {
        // The plugin's answer arrives in RecebeuComprados or NaoRecebeuComprados, and both end
        // back in AGUARDANDO_USUARIO.
        SetEstadoLoja(EstadoLoja.BUSCANDO_COMPRADOS);
        ComprasPlugin.GetProdutosComprados();
    }

    public virtual void RemoverAds()
    {
        ComprarProduto(produtos[8]);
    }

    public virtual void DesbloquearVisual()
    {
        ComprarProduto(produtos[8]);
    }

    public override void Start()
    {
        if (!playerStatus)
        {
            // Fetches the status object only when the inherited reference is unset or destroyed,
            // which is what Unity's implicit bool conversion tests for.
            playerStatus = playerInfo.GetPlayerStatus();
        }
    }

    public virtual void ComprarProduto(Produto produto)
    {
        // Marks the store busy until a later handler resets the state.
        SetEstadoLoja(EstadoLoja.COMPRANDO);
        ComprasPlugin.Comprar(produto);
    }

    public virtual void EntregarCompra(string codigoProduto)
    {
        SetEstadoLoja(EstadoLoja.ENTREGANDO);
        string codigo = codigoProduto;
        int i = 0;
        Produto[] _produtos = produtos;
        // Scans the whole catalog without stopping at the first match. A code shared by several
        // entries delivers each of them, and an unknown code delivers nothing but still ends in
        // AGUARDANDO_USUARIO.
        for (int total = _produtos.Length; i < total; i++)
        {
            if (_produtos[i].GetCodigoDeLoja() == codigo)
            {
                if (_produtos[i].tipo == TipoProduto.ESMERALDAS)
                {
                    EntregarEsmeraldas(_produtos[i].quantidade);
                }
                if (_produtos[i].tipo == TipoProduto.MOEDAS)
                {
                    EntregarMoedas(_produtos[i].quantidade);
                }
                if (_produtos[i].tipo == TipoProduto.ADS)
                {
                    PlayerInfo.GetPlayerInfo().removeuAds = true;
                    PlayerInfo.GetPlayerInfo().Salvar(true);
                    Anuncios.SetRemoveuAds(true);
                    // Closing disables the menu, which runs OnDisable, but the loop and the final
                    // state change still complete.
                    Fechar();
                }
                if (_produtos[i].tipo == TipoProduto.DESBLOQUEAR_VISUAL)
                {
                    // For example, the catalog's unlock entry credits 30000 coins before it sets
                    // desbloqueouVisual. The flag is saved in the player data and also stored in
                    // PlayerPrefs under "desVis".
                    EntregarMoedas(_produtos[i].quantidade);
                    PlayerInfo.GetPlayerInfo().desbloqueouVisual = true;
                    PlayerInfo.GetPlayerInfo().Salvar(true);
                    PlayerPrefs.SetInt("desVis", 1);
                    Fechar();
                }
            }
        }
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual void EntregarEsmeraldas(int qtd)
    {
        playerInfo.AddEsmeraldas(qtd);
        // Reloads the status display after the amount is added, then saves, so the UI and the
        // stored data both reflect the new balance.
        playerInfo.GetPlayerStatus().CarregarDados();
        playerInfo.Salvar(true);
    }

    public virtual void EntregarMoedas(int qtd)
    {
        playerInfo.AddMoedas(qtd);
        playerInfo.GetPlayerStatus().CarregarDados();
        playerInfo.Salvar(true);
    }

    public override void Fechar()
    {
        // With another submenu open, only this component is disabled, which triggers OnDisable.
        // Otherwise the base close path runs.
        if (menuPrincipal.TemSubMenuAberto())
        {
            enabled = false;
        }
        else
        {
            base.Fechar();
        }
    }

    public virtual void SucessoNaCompra(string detalhesCompra)
    {
        JSONObject json = null;
        // Each platform reports a differently shaped result. Android and iPhone send JSON with
        // their own key names, and other platforms pass the bare product code. In every branch the
        // product is delivered before the purchase identifier is recorded with the plugin.
        if (Application.platform == RuntimePlatform.Android)
        {
            // OUYA sends its purchase id under "idCompra". Other Android stores use
            // "purchaseToken".
            if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
            {
                json = JSONObject.Parse(detalhesCompra);
                EntregarCompra(json.GetString("productId"));
                ComprasPlugin.SetCodigoUltimaCompra(json.GetString("idCompra"));
            }
            else
            {
                json = JSONObject.Parse(detalhesCompra);
                EntregarCompra(json.GetString("productId"));
                ComprasPlugin.SetCodigoUltimaCompra(json.GetString("purchaseToken"));
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            json = JSONObject.Parse(detalhesCompra);
            EntregarCompra(json.GetString("productIdentifier"));
            ComprasPlugin.SetCodigoUltimaCompra(json.GetString("transactionIdentifier"));
        }
        else if (Application.platform == RuntimePlatform.WP8Player)
        {
            EntregarCompra(detalhesCompra);
            ComprasPlugin.SetCodigoUltimaCompra(detalhesCompra);
        }
        else
        {
            EntregarCompra(detalhesCompra);
            ComprasPlugin.SetCodigoUltimaCompra(detalhesCompra);
        }
    }

    public virtual void Consumiu(string msg)
    {
        // Both outcomes of the consume step return the store to waiting.
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual void NaoConsumiu(string msg)
    {
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual void RecebeuDisponiveis(string msg)
    {
        int i;
        int j;
        JSONArray array = null;
        JSONObject json = null;
        array = JSONArray.Parse(msg);
        i = 0;
        // Nested scan over the received items and the catalog. An item whose "label" equals a
        // product's codigoPSM fills in that product's name, price and description. Items that
        // match nothing are ignored, and an empty array changes no product but still enables the
        // store.
        while (i < array.Length)
        {
            json = array[i].Obj;
            j = 0;
            while (j < produtos.Length)
            {
                if (json.GetString("label") == produtos[j].codigoPSM)
                {
                    produtos[j].nome = json.GetString("name");
                    produtos[j].preco = json.GetString("price");
                    produtos[j].descricao = json.GetString("name");
                }
                j++;
            }
            i++;
        }
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual void NaoRecebeuDisponiveis(string msg)
    {
        SetEstadoLoja(EstadoLoja.INDISPONIVEL);
    }

    public virtual void ConectouAoServico(string msg)
    {
        // Fetching prices follows a successful connection. The result arrives in
        // RecebeuDisponiveis or NaoRecebeuDisponiveis.
        SetEstadoLoja(EstadoLoja.BUSCANDO);
        ComprasPlugin.GetProdutosDisponiveis(produtos);
    }

    public virtual void NaoConectouAoServico(string msg)
    {
        SetEstadoLoja(EstadoLoja.INDISPONIVEL);
    }

    public virtual void ErroNoPlugin(string msg)
    {
        // Restores the state saved by the last change. Because SetEstadoLoja records the current
        // state first, a COMPRANDO entered from AGUARDANDO_USUARIO goes back to
        // AGUARDANDO_USUARIO, and ultimoEstado then becomes COMPRANDO.
        SetEstadoLoja(GetUltimoEstadoDaLoja());
    }

    public virtual IEnumerator ProdutoJaAdquirido(string msg)
    {
        // Waits half a second, shows PRODUTO_JA_ADQUIRIDO for two seconds, then returns to
        // waiting. It only runs when started as a coroutine.
        yield return new WaitForSeconds(0.5f);
        SetEstadoLoja(EstadoLoja.PRODUTO_JA_ADQUIRIDO);
        yield return new WaitForSeconds(2);
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual void RecebeuComprados(string msg)
    {
        // Restoring only looks for the unlock entry at index 8, by checking whether its store code
        // appears in the raw message text.
        if (msg.Contains(produtos[8].GetCodigoDeLoja()))
        {
            EntregarCompra(produtos[8].GetCodigoDeLoja());
        }
        else
        {
            StartCoroutine_Auto(NenhumProdutoEncontrado());
        }
    }

    public virtual void NaoRecebeuComprados(string msg)
    {
        StartCoroutine_Auto(NenhumProdutoEncontrado());
    }

    public virtual IEnumerator NenhumProdutoEncontrado()
    {
        // Shows the not-found state for one second before the store accepts input again.
        SetEstadoLoja(EstadoLoja.COMPRAS_NAO_ENCONTRADAS);
        yield return new WaitForSeconds(1);
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }

    public virtual IEnumerator ComprasResgatadas()
    {
        // Same timing pattern as NenhumProdutoEncontrado, but shows the restored-purchases state
        // for one second.
        SetEstadoLoja(EstadoLoja.COMPRAS_RESGATADAS);
        yield return new WaitForSeconds(1);
        SetEstadoLoja(EstadoLoja.AGUARDANDO_USUARIO);
    }
}
