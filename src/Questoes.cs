/*
 * Holds a fixed bank of anatomy quiz questions, four per organ for eight organs, each paired by
 * position with a row of four answer options. The constructor draws one question index per organ,
 * and getPergunta and getOpcoes both read that same index. For a given instance, the question text
 * and its options therefore always belong together, and repeated calls return the same pair.
 * Organs are selected by a lowercase, unaccented key string, and an unrecognised key yields an
 * error marker instead of an exception.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Each instance represents one round: the question chosen for every organ is fixed when it is
/// constructed and does not change afterwards.
/// </summary>
public class Questoes
{
    

    /// <summary>
    /// Used only in the constructor to pick the per-organ indices.
    /// </summary>
    private System.Random rand;

    /// <summary>
    /// Question texts for the heart key; entry i is answered by row i of opcoesCoracao, so the two
    /// collections must stay the same length and in the same order.
    /// </summary>
    private string[] perguntasCoracao = { "Quantas cavidades possui o coração humano?", "Qual o nome do “marcapasso natural” que atua mandando impulsos que garantem a contração do coração?", "Como é chamado o movimento cardíaco de contração?", "Como é chamado o sangue que o coração distribui para o corpo?" };
    /// <summary>
    /// Within each row the first string is the one carregaPerguntas marks as correct and the other
    /// three are distractors; every row must hold at least four entries because that caller reads
    /// indices 0 to 3.
    /// </summary>
    private List<string[]> opcoesCoracao = new List<string[]>(new[] {
        new [] { "4 (dois ventrículos e dois átrios)", "2 (um ventrículo e um átrio)", "3 (um ventrículo e dois átrios)", "5 (três ventrículos e dois átrios)" },
        new [] { "Nó sinoatrial" , "Estimulante atrial", "Nó ventriculoso" , "Complexo sinoatrial" },
        new [] { "Sístole", "Dístole", "Movimento peristáltico", "Miocardia" },
        new [] { "Arterial", "Venoso", "Ânodo", "Alcalino" }
    });

    private string[] perguntasPulmao = { "Como é chamada a membrana que reveste o pulmão?", "Onde ocorrem as trocas gasosas no pulmão humano?", "Qual o nome do tubo cartilaginoso responsável por levar o ar até os pulmões?", "Como é formada a traquéia?" };
    private List<string[]> opcoesPulmao = new List<string[]>(new[] {
        new [] { "Pleura", "Meura", "Membrana plasmática", "Nictitante" },
        new [] { "Alvéolos", "Brônquios", "Oxitomos", "Túbulos gasosos" },
        new [] { "Traquéia", "Esôfago", "Garganta", "Diafragma" },
        new [] { "Anéis cartilaginosos", "Músculos lisos", "Vasos coagulados", "Neurônios agrupados em sinapses" }
    });

    private string[] perguntasIntestino = { "Qual o nome das projeções, semelhantes a dedos, apresentadas no intestino delgado?", "Qual o nome da porção terminal do intestino grosso?", "Qual a principal função do intestino grosso?", "Quantos metros possui o intestino delgado?" };
    private List<string[]> opcoesIntestino = new List<string[]>(new[] {
        new [] { "Vilosidades", "Viscosidades", "Dedíolos", "Apêndices" },
        new [] { "Reto", "Cóccix", "Ceco", "Cólon" },
        new [] { "Absorção de água", "Quebra do amido", "Absorção de proteínas", "Síntese de carboidratos" },
        new [] { "Entre 6 e 8 metros", "Entre 30 e 40 centímetros", "Entre 15 e 20 metros", "Cerca de 5 centímetros" }
    });

    private string[] perguntasCerebro = { "Qual a parte do cérebro responsável pelo movimento e equilíbrio?", "Como se chama a junção de comunicação entre dois neurônios?", "Qual o nome da célula especializada na propagação do impulso nervoso?", "Como é chamada a camada de isolante elétrico que reveste os axônios de vertebrados?" };
    private List<string[]> opcoesCerebro = new List<string[]>(new[] {
        new [] { "Cerebelo", "Bulbo", "Córtex", "Sinapse" },
        new [] { "Sinapse", "Axônio", "Córtex", "Medula" },
        new [] { "Neurônio", "Sinapse", "Axônio", "Córtex" },
        new [] { "Bainha de milenina", "Sinapse", "Retículo nervoso", "Sistema isolante nervoso" }
    });

    private string[] perguntasEstomago = { "Qual a enzima produzida pelo estômago?", "Como é chamada a mistura do alimento ingerido com o suco digestivo?", "Como é chamado o líquido digestivo que o estômago secreta?", "Qual o principal componente do suco gástrico?" };
    private List<string[]> opcoesEstomago = new List<string[]>(new[] {
        new [] { "Pepsina", "Amilase", "Peptidase", "Emulsificador" },
        new [] { "Quimo", "Fezes", "Suco gástrico", "Bolo intestinal" },
        new [] { "Suco gástrico", "Ácido digestor", "Líquido amniótico", "Excreção gástrica" },
        new [] { "Ácido clorídrico (HCl)", "Ácido sulfúrico (H2SO4)", "Ácido sulfídrico (H2S)", "Ácido cloroso (HClO2)" }
    });

    private string[] perguntasFigado = { "Qual a substância produzida pelo fígado responsável por digerir gorduras?", "Onde é armazenada a bile?", "Qual característica importante apresentada pelo fígado exclusivamente?", "O fígado também é responsável por qual função?" };
    private List<string[]> opcoesFigado = new List<string[]>(new[] {
        new [] { "Bile", "Saliva", "Suco gástrico", "Medula" },
        new [] { "Vesícula biliar", "Glândulas suprarrenais", "Sulco biliar", "Fissura conoidal" },
        new [] { "Regeneração", "Bioluminescência", "Transformação gasosa", "Geração de células tronco" },
        new [] { "Desintoxicação de substâncias venenosas no sangue", "Geração de células tronco", "Desinchaço das linfas", "Regulação da função da tireóide" }
    });

    private string[] perguntasRim = { "Como é chamado o “tubo” que liga os rins à bexiga?", "Qual o nome da unidade excretora tubular dos vertebrados?", "Qual o nome da esfera de capilares envoltas pela cápsula de Bowman no néfron?", "Quantos rins o ser humano possui?" };
    private List<string[]> opcoesRim = new List<string[]>(new[] {
        new [] { "Ureter", "Uretra", "Vesícula", "Traquéia" },
        new [] { "Néfron", "Ureter", "Complexo de golgi", "Éter" },
        new [] { "Glomérulo", "Glomêulo", "Néfron", "Ureter" },
        new [] { "2", "1", "6", "4" }
    });

    /// <summary>
    /// Like every other organ there are exactly four questions here; a fifth would also need the
    /// upper bound passed to rand.Next in the constructor raised, or it could never be picked.
    /// </summary>
    private string[] perguntasPancreas = { "Quais os hormônios produzidos pelo pâncreas?", "Qual a função da insulina produzida pelo pâncreas?", "Onde está localizado o pâncreas?", "Quais são as principais enzimas pancreáticas?" };
    private List<string[]> opcoesPancreas = new List<string[]>(new[] {
        new [] { "Insulina e glucagon", "Insulina e glicogênio", "Estrogênio e insulina", "Estrogênio e glucagon" },
        new [] { "Reduzir a quantidade de glicose no sangue", "Aumentar a quantidade de glicose no sangue", "Reduzir a quantidade de glicogênio no sangue", "Aumentar a quantidade de glicogênio no sangue" },
        new [] { "Entre o estômago e o intestino grosso", "Entre o diafragma e o intestino", "Entre o intestino grosso e o intestino delgado", "Entre os rins" },
        new [] { "Tripsina e quimotripsina", "Peptina e amilase", "Tripsina e amilase", "Peptina e quimotripsina" }
    });

    /// <summary>
    /// Chosen question index per organ, each in the range 0 to 3, shared by getPergunta and
    /// getOpcoes so both return data for the same question.
    /// </summary>
    int iCoracao;
    int iPulmao;
    int iIntestino;
    int iCerebro;
    int iEstomago;
    int iFigado;
    int iRim;
    int iPancreas;


    /// <summary>
    /// A new Random is created per instance; with the parameterless constructor its seed is chosen
    /// by the runtime.
    /// </summary>
    public Questoes()
    {
        rand = new System.Random();
        // The upper bound of Next is exclusive, so each index is 0, 1, 2 or 3, matching the four
        // questions per organ; a draw of 2 here selects the third heart question and the third
        // heart option row.
        this.iCoracao = rand.Next(0, 4);
        this.iPulmao = rand.Next(0, 4);
        this.iIntestino = rand.Next(0, 4);
        this.iCerebro = rand.Next(0, 4);
        this.iEstomago = rand.Next(0, 4);
        this.iFigado = rand.Next(0, 4);
        this.iRim = rand.Next(0, 4);
        this.iPancreas = rand.Next(0, 4);
    }

    /// <summary>
    /// Compares the key with case-sensitive ordinal equality against the eight organ names, so
    /// "Coracao" or "coração" fall through to the "Erro" string, and a null key falls through as
    /// well since it equals none of them.
    /// </summary>
    public string getPergunta(string orgao)
    {
        if (orgao == "coracao")
            return this.perguntasCoracao[this.iCoracao];
        else if (orgao == "pulmao")
            return this.perguntasPulmao[this.iPulmao];
        else if (orgao == "intestino")
            return this.perguntasIntestino[this.iIntestino];
        else if (orgao == "cerebro")
            return this.perguntasCerebro[this.iCerebro];
        else if (orgao == "estomago")
            return this.perguntasEstomago[this.iEstomago];
        else if (orgao == "figado")
            return this.perguntasFigado[this.iFigado];
        else if (orgao == "rim")
            return this.perguntasRim[this.iRim];
        else if (orgao == "pancreas")
            return this.perguntasPancreas[this.iPancreas];
        else return "Erro";
    }

    /// <summary>
    /// Returns the option row at the same index getPergunta uses, so the two stay paired; the
    /// stored array itself is returned, not a copy, so a caller that writes into it changes the
    /// bank for later calls.
    /// </summary>
    public string[] getOpcoes(string orgao)
    {
        // For an unknown key the result has a single element, so callers that read four options
        // must pass a valid key.
        if (orgao == "coracao")
            return this.opcoesCoracao[this.iCoracao];
        else if (orgao == "pulmao")
            return this.opcoesPulmao[this.iPulmao];
        else if (orgao == "intestino")
            return this.opcoesIntestino[this.iIntestino];
        else if (orgao == "cerebro")
            return this.opcoesCerebro[this.iCerebro];
        else if (orgao == "estomago")
            return this.opcoesEstomago[this.iEstomago];
        else if (orgao == "figado")
            return this.opcoesFigado[this.iFigado];
        else if (orgao == "rim")
            return this.opcoesRim[this.iRim];
        else if (orgao == "pancreas")
            return this.opcoesPancreas[this.iPancreas];
        else return new string[] {"Erro"};
    }


}
