/*
 * Builds the head coverings and outfits a player can browse, shows one at a time, and records
 * equipping, buying and tweet-for-free unlocks through playerInfo. On the first enable it
 * instantiates each prefab once, parents coverings to a group that Update keeps on the head, hides
 * outfits, and sorts both arrays by price. indiceParte and maxIndiceParte are shared by both
 * kinds. TrocarSelecaoDeParte resets them for the kind chosen, so ParteAnterior and ProximaParte
 * step through the array that tipoDeParte names.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class CustomizarQualario : SubMenuPrincipal
{
  public Transform cabecaDoQualario;
  public SkinnedMeshRenderer meshDoQualario;
  public VisualDoQualario[] coberturas;
  public VisualDoQualario[] roupas;
  protected TipoDeParteQualario tipoDeParte;
  protected int indiceParte;
  protected int maxIndiceParte;
  protected VisualDoQualario parteVisualizada;
  protected VisualDoQualario coberturaVisualizada;
  protected VisualDoQualario roupaVisualizada;
  protected UnityEngine.GameObject grupoDasCoberturas;
  protected UnityEngine.GameObject grupoDasRoupas;
  /// <summary>
  /// Guards the one-time setup so a later enable does not instantiate the already-cloned arrays
  /// again.
  /// </summary>
  private bool setupOk;
  protected string analyticsTag;
  /// <summary>
  /// True from the start of TweetarVisual until after the free item has been granted.
  /// </summary>
  protected bool tweetandoVisual;

  public CustomizarQualario()
  {
    this.analyticsTag = "Menu Visual";
  }
  public override void OnEnable()
  {
    base.OnEnable();
    if(!this.setupOk)
    {
      int i;
      this.grupoDasCoberturas = new UnityEngine.GameObject("Grupo das Coberturas");
      // The group starts at the head pose, and Update keeps it there each frame.
      this.grupoDasCoberturas.transform.position = this.cabecaDoQualario.position;
      this.grupoDasCoberturas.transform.rotation = this.cabecaDoQualario.rotation;
      if(this.coberturas != null)
      {
        i = 0;
        while(i < this.coberturas.Length)
        {
          // The clone replaces the prefab reference in the array, so every later use of coberturas
          // refers to scene objects.
          this.coberturas[i] = (UnityEngine.Object.Instantiate(this.coberturas[i], this.cabecaDoQualario.position, this.cabecaDoQualario.rotation) as VisualDoQualario);
          this.coberturas[i].transform.parent = this.grupoDasCoberturas.transform;
          // posicao and rotacao act as offsets relative to the group, and so relative to the head.
          this.coberturas[i].transform.localPosition = this.coberturas[i].posicao;
          // The rotation is read, its Euler angles replaced, and written back, because Quaternion
          // is a value type.
          Quaternion rotation = this.coberturas[i].transform.localRotation;
          rotation.eulerAngles = this.coberturas[i].rotacao;
          this.coberturas[i].transform.localRotation = rotation;
          this.coberturas[i].gameObject.SetActive(false);
          i++;
        }
      }
      this.grupoDasRoupas = new UnityEngine.GameObject("Grupo das roupas");
      if(this.roupas != null)
      {
        i = 0;
        while(i < this.roupas.Length)
        {
          // Outfits are placed at the origin because their own renderers are never shown.
          this.roupas[i] = (UnityEngine.Object.Instantiate(this.roupas[i], UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity) as VisualDoQualario);
          this.roupas[i].transform.parent = this.grupoDasRoupas.transform;
          // The renderer stays off because an outfit is shown only by copying its material onto
          // meshDoQualario.
          this.roupas[i].gameObject.renderer.enabled = false;
          this.roupas[i].gameObject.SetActive(false);
          i++;
        }
      }
      // Sorting happens after instantiation, so indices follow ascending price: prices 50, 0, 20
      // end up as 0, 20, 50.
      UnityScript.Lang.Array coberturasArray = new UnityScript.Lang.Array((IEnumerable)this.coberturas);
      coberturasArray.Sort((x, y) => this.OrdenarPartes((VisualDoQualario)x, (VisualDoQualario)y));
      this.coberturas = (coberturasArray.ToBuiltin(typeof(VisualDoQualario)) as VisualDoQualario[]);
      UnityScript.Lang.Array roupasArray = new UnityScript.Lang.Array((IEnumerable)this.roupas);
      roupasArray.Sort((x, y) => this.OrdenarPartes((VisualDoQualario)x, (VisualDoQualario)y));
      this.roupas = (roupasArray.ToBuiltin(typeof(VisualDoQualario)) as VisualDoQualario[]);
      this.setupOk = true;
    }
    // Both lookups run before TrocarSelecaoDeParte so that coberturaVisualizada and
    // roupaVisualizada are set when it reads their codigo. Each call also shows the player's
    // active piece of that kind.
    this.EncontrarIndice(this.playerInfo.GetVisualAtivo(TipoDeParteQualario.COBERTURA), this.coberturas);
    this.EncontrarIndice(this.playerInfo.GetVisualAtivo(TipoDeParteQualario.ROUPA), this.roupas);
    this.TrocarSelecaoDeParte(TipoDeParteQualario.COBERTURA);
  }
  public virtual IEnumerator Configurar() { yield break; }
  public virtual IEnumerator AnimarCamera(Vector3 _posFinal, Vector3 _rotFinal) { yield break; }
  public virtual IEnumerator Sair() { yield break; }
  private int OrdenarPartes(VisualDoQualario a, VisualDoQualario b)
  {
    // Ascending by preco; equal prices compare as 0.
    return (a.preco > b.preco) ? 1 : ((a.preco < b.preco) ? -1 : 0);
  }
  protected virtual void ParteAnterior()
  {
    Utilidades.SomDeAlternarBotoes();
    this.indiceParte--;
    // Wraps around: with four items, stepping back from 0 lands on 3.
    if(this.indiceParte < 0)
    {
      this.indiceParte = this.maxIndiceParte;
    }
    this.TrocarParte(this.tipoDeParte);
  }
  protected virtual void ProximaParte()
  {
    Utilidades.SomDeAlternarBotoes();
    this.indiceParte++;
    if(this.indiceParte > this.maxIndiceParte)
    {
      this.indiceParte = 0;
    }
    this.TrocarParte(this.tipoDeParte);
  }
  protected virtual void TrocarParte(TipoDeParteQualario tipo)
  {
    switch (tipo)
    {
    case TipoDeParteQualario.COBERTURA:
    {
      if(this.coberturaVisualizada != null)
      {
        this.coberturaVisualizada.gameObject.SetActive(false);
      }
      // indiceParte must be valid for coberturas; TrocarSelecaoDeParte sets maxIndiceParte from
      // that array.
      this.coberturaVisualizada = this.coberturas[this.indiceParte];
      this.coberturaVisualizada.gameObject.SetActive(true);
      this.parteVisualizada = this.coberturaVisualizada;
      break;
    }
    case TipoDeParteQualario.ROUPA:
    {
      if(this.roupaVisualizada != null)
      {
        this.roupaVisualizada.gameObject.SetActive(false);
      }
      this.roupaVisualizada = this.roupas[this.indiceParte];
      this.roupaVisualizada.gameObject.SetActive(true);
      // An outfit is applied by swapping the character mesh's shared material for the outfit's
      // material.
      this.meshDoQualario.sharedMaterial = this.roupaVisualizada.gameObject.renderer.sharedMaterial;
      this.parteVisualizada = this.roupaVisualizada;
      break;
    }
    }
    this.tipoDeParte = tipo;
  }
  protected virtual void UsarParte(VisualDoQualario visual)
  {
    Utilidades.SomDeEquipar();
    this.playerInfo.SetVisualAtivo(visual.codigo, visual.tipo);
    // Progress is saved right after the active visual changes.
    this.playerInfo.Salvar(false);
    AnalyticsHelper.SendEvent(this.analyticsTag, this.tipoDeParte.ToString(), "Vestir", visual.nome);
  }
  protected virtual void ComprarParte(VisualDoQualario visual)
  {
    Utilidades.SomDeComprar();
    this.playerInfo.AddVisualAdquirido(visual.codigo);
    // preco is subtracted here without a balance check in this method.
    this.playerInfo.RemoveMoedas(visual.preco);
    // Player status is reloaded after the purchase is recorded and before saving.
    this.playerInfo.GetPlayerStatus().CarregarDados();
    this.playerInfo.Salvar(false);
    AnalyticsHelper.SendEvent(this.analyticsTag, this.tipoDeParte.ToString(), "Comprar", visual.nome);
  }
  private void PegarItemGratis(VisualDoQualario visual)
  {
    this.playerInfo.AddVisualAdquirido(visual.codigo);
    this.playerInfo.GetPlayerStatus().CarregarDados();
    this.playerInfo.PegouGratis();
    this.playerInfo.Salvar(false);
    AnalyticsHelper.SendEvent(this.analyticsTag, this.tipoDeParte.ToString(), "Comprar", visual.nome);
  }
  protected virtual IEnumerator TweetarVisual(VisualDoQualario visual)
  {
    this.tweetandoVisual = true;
    // Opens the tweet composer prefilled with the accessory text.
    string tweet = "https://twitter.com/intent/tweet?text=" + Textos.GetInstance().GetTextoTwitterAcessorios(visual.nomeTwitter, visual.tipo);
    UnityEngine.Application.OpenURL(tweet);
    // After one second the item is granted; nothing in this coroutine checks whether a tweet was
    // posted.
    yield return new UnityEngine.WaitForSeconds(1);
    this.PegarItemGratis(visual);
    this.tweetandoVisual = false;
  }
  public override void Update()
  {
    // Unity's bool conversion is false before the first setup, when the group does not yet exist.
    if(this.grupoDasCoberturas)
    {
      this.grupoDasCoberturas.transform.position = this.cabecaDoQualario.position;
      this.grupoDasCoberturas.transform.rotation = this.cabecaDoQualario.rotation;
    }
  }
  protected virtual void TrocarSelecaoDeParte(TipoDeParteQualario tipo)
  {
    Utilidades.SomDeAlternarBotoes();
    switch (tipo)
    {
    case TipoDeParteQualario.COBERTURA:
    {
      this.maxIndiceParte = this.coberturas.Length - 1;
      // Finds the piece of this kind already on display, so the index points at it and browsing
      // resumes from there.
      this.EncontrarIndice(this.coberturaVisualizada.codigo, this.coberturas);
      break;
    }
    case TipoDeParteQualario.ROUPA:
    {
      this.maxIndiceParte = this.roupas.Length - 1;
      this.EncontrarIndice(this.roupaVisualizada.codigo, this.roupas);
      break;
    }
    }
    this.tipoDeParte = tipo;
  }
  protected virtual void EncontrarIndice(string _cod, VisualDoQualario[] _partes)
  {
    int _indiceTemp = 0;
    // Linear search; the first element with a matching codigo wins.
    foreach (VisualDoQualario parte in _partes)
    {
      if(parte.codigo == _cod)
      {
        this.indiceParte = _indiceTemp;
        this.TrocarParte(parte.tipo);
        return;
      }
      _indiceTemp++;
    }
    // If the code is not found, the first item of _partes is shown.
    this.indiceParte = 0;
    // _partes needs at least one element for this fallback.
    this.TrocarParte(_partes[0].tipo);
  }
}
