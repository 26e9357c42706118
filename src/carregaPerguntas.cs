/*
 * Fills eight organ quiz panels in the scene when the scene starts. One Questoes instance supplies
 * the question and options for each organ, looked up by the panel's GameObject name.
 * configPergunta writes them into the panel's child text objects, placing the correct option in a
 * randomly chosen slot and flagging that slot's opScript as the right answer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public class carregaPerguntas : MonoBehaviour
{
    /// <summary>
    /// Each panel's name must equal a Questoes key such as "coracao", and it needs children named
    /// pergunta and op1 to op4.
    /// </summary>
    public GameObject coracao;
    public GameObject pulmao;
    public GameObject intestino;
    public GameObject cerebro;
    public GameObject estomago;
    public GameObject figado;
    public GameObject rim;
    public GameObject pancreas;
    private System.Random rand;

    private List<string> lista = new List<string>(new[] { "op1", "op2", "op3", "op4" });

    Questoes quest;

    // Start is called before the first frame update
    void Start()
    {
        // Questoes' Random may be seeded from the clock in the same tick, so this one takes a seed
        // of its own, and the answer slot and the chosen question are drawn independently.
        rand = new System.Random(System.Guid.NewGuid().GetHashCode());
        // Must exist before the configPergunta calls below, which all read from this same
        // instance.
        quest = new Questoes();

        configPergunta(coracao);
        configPergunta(pulmao);
        configPergunta(intestino);
        configPergunta(cerebro);
        configPergunta(estomago);
        configPergunta(figado);
        configPergunta(rim);
        configPergunta(pancreas);
    }


    /// <summary>
    /// Only the slot receiving opcoes[0] gets correta set to true; the others keep their existing
    /// value.
    /// </summary>
    void configPergunta(GameObject todo)
    {
        // Picks the slot for the correct answer: slot randomico + 1 gets opcoes[0] and the
        // remaining slots take opcoes[1] to opcoes[3] in slot order, so with randomico 2, op3
        // shows opcoes[0], op1 opcoes[1], op2 opcoes[2] and op4 opcoes[3].
        int randomico = rand.Next(0, 4);
        string pergunta = quest.getPergunta(todo.name);
        string[] opcoes = quest.getOpcoes(todo.name);
        todo.transform.Find("pergunta").GetComponent<TextMeshPro>().text = pergunta;
        if (randomico == 0)
        {
            todo.transform.Find("op1").GetComponent<TextMeshPro>().text = opcoes[0];
            todo.transform.Find("op1").GetComponent<opScript>().correta = true;
            todo.transform.Find("op2").GetComponent<TextMeshPro>().text = opcoes[1];
            todo.transform.Find("op3").GetComponent<TextMeshPro>().text = opcoes[2];
            todo.transform.Find("op4").GetComponent<TextMeshPro>().text = opcoes[3];
        }
        else if (randomico == 1)
        {
            todo.transform.Find("op2").GetComponent<TextMeshPro>().text = opcoes[0];
            todo.transform.Find("op2").GetComponent<opScript>().correta = true;
            todo.transform.Find("op1").GetComponent<TextMeshPro>().text = opcoes[1];
            todo.transform.Find("op3").GetComponent<TextMeshPro>().text = opcoes[2];
            todo.transform.Find("op4").GetComponent<TextMeshPro>().text = opcoes[3];
        }
        else if (randomico == 2)
        {
            todo.transform.Find("op3").GetComponent<TextMeshPro>().text = opcoes[0];
            todo.transform.Find("op3").GetComponent<opScript>().correta = true;
            todo.transform.Find("op1").GetComponent<TextMeshPro>().text = opcoes[1];
            todo.transform.Find("op2").GetComponent<TextMeshPro>().text = opcoes[2];
            todo.transform.Find("op4").GetComponent<TextMeshPro>().text = opcoes[3];
        }
        else if (randomico == 3)
        {
            todo.transform.Find("op4").GetComponent<TextMeshPro>().text = opcoes[0];
            todo.transform.Find("op4").GetComponent<opScript>().correta = true;
            todo.transform.Find("op1").GetComponent<TextMeshPro>().text = opcoes[1];
            todo.transform.Find("op2").GetComponent<TextMeshPro>().text = opcoes[2];
            todo.transform.Find("op3").GetComponent<TextMeshPro>().text = opcoes[3];
        }

    }
}
