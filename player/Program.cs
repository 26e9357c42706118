// Plays the Unity player's part on the stand-in in stubs/: builds the scenes "Menu" and "main" as
// their scene files would hold them, runs the frames, takes the user's typed commands, one a line,
// and prints what the screen shows.
using System;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

Jogador jogador = new Jogador();
Console.Write(jogador.Tela());
string linha;
while ((linha = Console.ReadLine()) != null && linha.Trim() != "sair")
    Console.Write(jogador.Comando(linha));

public class Jogador
{
    public static readonly string[] orgaos = { "coracao", "pulmao", "intestino", "cerebro", "estomago", "figado", "rim", "pancreas" };
    static readonly string[] rotulos = { "pergunta", "op1", "op2", "op3", "op4" };

    /// <summary>
    /// Registers both scenes, loads "Menu" and runs its first frame; the player is an Android phone.
    /// </summary>
    public Jogador()
    {
        SceneManager.AddToBuild("Menu", criaMenu);
        SceneManager.AddToBuild("main", criaMain);
        Application.platform = RuntimePlatform.Android;
        SceneManager.LoadScene("Menu");
        SceneManager.RunFrame();
        SceneManager.RunFrame();
    }

    void criaMenu()
    {
        new GameObject("botaoJogar").AddComponent<ScriptsBtns>();
    }

    void criaMain()
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject certo = new GameObject("certo");
        certo.AddComponent<AudioSource>();
        GameObject errado = new GameObject("errado");
        errado.AddComponent<AudioSource>();
        carregaPerguntas carrega = new GameObject("carregaPerguntas").AddComponent<carregaPerguntas>();
        // The scene file wires each organ field by its name.
        for (int i = 0; i < orgaos.Length; i++)
            typeof(carregaPerguntas).GetField(orgaos[i]).SetValue(carrega, criaOrgao(orgaos[i], i * 10, certo, errado));
        new GameObject("voltaMenu").AddComponent<voltaMenu>();
    }

    /// <summary>
    /// The labels stand one under another and the organs ten apart, so no two colliders overlap.
    /// </summary>
    GameObject criaOrgao(string nome, float x, GameObject certo, GameObject errado)
    {
        GameObject todo = new GameObject(nome);
        todo.transform.position = new Vector3(x, 0, 0);
        for (int i = 0; i < rotulos.Length; i++)
        {
            GameObject rotulo = new GameObject(rotulos[i]);
            rotulo.transform.SetParent(todo.transform);
            rotulo.transform.position = new Vector3(x, -i, 0);
            rotulo.AddComponent<TextMeshPro>();
            if (i == 0)
                continue;
            opScript op = rotulo.AddComponent<opScript>();
            op.certo = certo;
            op.errado = errado;
            rotulo.AddComponent<BoxCollider>().size = new Vector3(8, 0.8f, 1);
        }
        return todo;
    }

    public string Comando(string linha)
    {
        string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject botao = GameObject.Find("botaoJogar");
        Transform todo = partes.Length == 3 && partes[0] == "toque" ? GameObject.Find(partes[1])?.transform : null;
        if (linha.Trim() == "jogar" && botao != null)
            // As Unity's button does on a tap.
            botao.GetComponent<ScriptsBtns>().AbreJogo();
        else if (linha.Trim() == "voltar")
            Input.SetKeyUp(KeyCode.Escape);
        else if (todo?.Find(partes[2]) != null)
            return toque(todo, todo.Find(partes[2]).position);
        else
            return $"Comando inválido aqui: {linha} (jogar, toque ORGAO opN, voltar, sair)\n";
        // The first frame takes the input and switches the scene at its end; the second starts it.
        SceneManager.RunFrame();
        SceneManager.RunFrame();
        return Tela();
    }

    /// <summary>
    /// A touch begins at the label's screen point for one frame, then ends.
    /// </summary>
    string toque(Transform todo, Vector3 ponto)
    {
        AudioSource[] sons = { GameObject.Find("certo").GetComponent<AudioSource>(), GameObject.Find("errado").GetComponent<AudioSource>() };
        int[] antes = sons.Select(s => s.timesPlayed).ToArray();
        Input.SetTouch(new Touch(new Vector2(ponto.x, ponto.y), TouchPhase.Began));
        SceneManager.RunFrame();
        Input.SetTouch(new Touch(new Vector2(ponto.x, ponto.y), TouchPhase.Ended));
        SceneManager.RunFrame();
        string[] tocados = sons.Where((s, i) => s.timesPlayed > antes[i]).Select(s => s.gameObject.name).ToArray();
        StringBuilder tela = new StringBuilder($"Som: {(tocados.Length > 0 ? string.Join(", ", tocados) : "nenhum")}\n");
        foreach (string op in rotulos.Skip(1))
        {
            TextMeshPro texto = todo.Find(op).GetComponent<TextMeshPro>();
            tela.Append($"  {op}: {texto.text} {texto.color}\n");
        }
        return tela.ToString();
    }

    /// <summary>
    /// The scene's name and, in "main", each organ's question with its four answers.
    /// </summary>
    public string Tela()
    {
        StringBuilder tela = new StringBuilder($"Cena: {SceneManager.GetActiveScene().name}\n");
        foreach (Transform todo in orgaos.Select(o => GameObject.Find(o)?.transform).Where(t => t != null))
        {
            tela.Append($"{todo.gameObject.name}: {todo.Find("pergunta").GetComponent<TextMeshPro>().text}\n");
            foreach (string op in rotulos.Skip(1))
                tela.Append($"  {op}: {todo.Find(op).GetComponent<TextMeshPro>().text}\n");
        }
        return tela.ToString();
    }
}
