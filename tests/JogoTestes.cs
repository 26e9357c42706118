using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JogoTestes
{
    static readonly string[] ops = { "op1", "op2", "op3", "op4" };

    static Transform Rotulo(string orgao, string op) => GameObject.Find(orgao).transform.Find(op);

    /// <summary>
    /// Counts since that source's scene was built; a scene load creates new sources, so each test
    /// starts at zero.
    /// </summary>
    static int Tocou(string som) => GameObject.Find(som).GetComponent<AudioSource>().timesPlayed;

    // The first answer label of the organ whose correta is the one given.
    static string Opcao(string orgao, bool correta) => ops.First(op => Rotulo(orgao, op).GetComponent<opScript>().correta == correta);

    // The colour of every answer label of the scene, except the one given.
    static Color32[] OutrasCores(Transform exceto) =>
        Jogador.orgaos.SelectMany(o => ops.Select(op => Rotulo(o, op))).Where(r => r != exceto).Select(r => r.GetComponent<TextMeshPro>().color).Distinct().ToArray();

    /// <summary>
    /// Two frames under the menu, then two more after "jogar", leave "main" loaded with every Start
    /// already run.
    /// </summary>
    static Jogador Jogando()
    {
        Jogador jogador = new Jogador();
        jogador.Comando("jogar");
        return jogador;
    }

    [Fact]
    public void JogarMostraCadaOrgaoComSuaPerguntaESuasRespostas()
    {
        Jogando();
        Assert.Equal("main", SceneManager.GetActiveScene().name);
        foreach (string orgao in Jogador.orgaos)
        {
            string pergunta = Rotulo(orgao, "pergunta").GetComponent<TextMeshPro>().text;
            // A Questoes that drew the same question gives the options that belong to it.
            string[] opcoes = Enumerable.Range(0, 1000).Select(i => new Questoes()).First(q => q.getPergunta(orgao) == pergunta).getOpcoes(orgao);
            Transform[] respostas = ops.Select(op => Rotulo(orgao, op)).ToArray();
            // Order is ignored, so shuffled answers still match; the next lines pin the correct
            // one to opcoes[0].
            Assert.Equal(opcoes.OrderBy(o => o), respostas.Select(r => r.GetComponent<TextMeshPro>().text).OrderBy(o => o));
            Transform certa = Assert.Single(respostas, r => r.GetComponent<opScript>().correta);
            Assert.Equal(opcoes[0], certa.GetComponent<TextMeshPro>().text);
        }
    }

    /// <summary>
    /// For example, true expects certo played once and the colour RGBA(0, 255, 0, 255); false
    /// expects errado once and RGBA(255, 0, 0, 255).
    /// </summary>
    [Theory]
    [InlineData(true, 1, 0, 0, 255)]
    [InlineData(false, 0, 1, 255, 0)]
    public void ToqueNumaRespostaTocaSeuSomEMudaSoSuaCor(bool correta, int certo, int errado, byte vermelho, byte verde)
    {
        Jogador jogador = Jogando();
        Transform resposta = Rotulo("rim", Opcao("rim", correta));
        jogador.Comando($"toque rim {resposta.gameObject.name}");
        Assert.Equal((certo, errado), (Tocou("certo"), Tocou("errado")));
        Assert.Equal(new Color32(vermelho, verde, 0, 255), resposta.GetComponent<TextMeshPro>().color);
        Assert.Equal(new[] { new Color32(255, 255, 255, 255) }, OutrasCores(resposta));
    }

    [Fact]
    public void ToqueSeguradoOuForaDasRespostasNaoFazNada()
    {
        Jogador jogador = Jogando();
        Vector3 ponto = Rotulo("rim", Opcao("rim", true)).position;
        // A held touch, already cleared by the frame, must neither play a sound nor colour
        // anything.
        Input.SetTouch(new Touch(new Vector2(ponto.x, ponto.y), TouchPhase.Stationary));
        SceneManager.RunFrame();
        // The question label has no collider, so the ray at y 0 misses every answer box, which
        // spans y -1.4 to -0.6 or lower.
        jogador.Comando("toque rim pergunta");
        Assert.Equal((0, 0), (Tocou("certo"), Tocou("errado")));
        Assert.Equal(new[] { new Color32(255, 255, 255, 255) }, OutrasCores(null));
    }

    [Theory]
    [InlineData(RuntimePlatform.Android, "Menu")]
    [InlineData(RuntimePlatform.LinuxPlayer, "main")]
    public void TeclaVoltarSoVoltaAoMenuNoAndroid(RuntimePlatform plataforma, string cena)
    {
        Jogador jogador = Jogando();
        // Set after the constructor, because it sets Android again for every test.
        Application.platform = plataforma;
        jogador.Comando("voltar");
        Assert.Equal(cena, SceneManager.GetActiveScene().name);
    }
}
