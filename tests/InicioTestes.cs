/*
 * Starts the game fresh, checks that the loading screen shows its text, and checks that the menu
 * scene loads only after 60 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InicioTestes
{
	[Fact]
	public void OCarregamentoMostraSeuTextoEDepoisAbreOMenu()
	{
		Tela.NovoProcesso();
		Motor.Quadro();
		// First(c => c) relies on Object's conversion to bool, which skips the objects that have
		// no GUIText.
		GUIText texto = (GUIText)Motor.Objetos().Select(o => o.GetComponent(typeof(GUIText))).First(c => c);
		Assert.Equal(Tela.Texto("CARREGANDO") + "...", texto.text);
		Assert.DoesNotContain("LoadLevel jogo", Motor.Linhas);

		Motor.Quadros(60);
		Assert.Contains("LoadLevel jogo", Motor.Linhas);
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
	}
}
