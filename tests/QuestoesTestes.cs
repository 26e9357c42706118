using System.Collections.Generic;
using Xunit;

public class QuestoesTestes
{
    [Fact]
    public void PerguntaEOpcoesDoMesmoOrgaoAndamJuntas()
    {
        Dictionary<string, string> certas = new Dictionary<string, string>
        {
            ["Como é chamado o “tubo” que liga os rins à bexiga?"] = "Ureter",
            ["Qual o nome da unidade excretora tubular dos vertebrados?"] = "Néfron",
            ["Qual o nome da esfera de capilares envoltas pela cápsula de Bowman no néfron?"] = "Glomérulo",
            ["Quantos rins o ser humano possui?"] = "2",
        };
        // Each Questoes draws its question anew; enough of them meet all four.
        for (int i = 0; i < 100; i++)
        {
            Questoes quest = new Questoes();
            string[] opcoes = quest.getOpcoes("rim");
            Assert.Equal(certas[quest.getPergunta("rim")], opcoes[0]);
            Assert.Equal(4, opcoes.Length);
            // The cell that propagates the nerve impulse is the neuron; the axon is a part of it.
            if (quest.getPergunta("cerebro") == "Qual o nome da célula especializada na propagação do impulso nervoso?")
                Assert.Equal("Neurônio", quest.getOpcoes("cerebro")[0]);
        }
    }

    [Fact]
    public void OrgaoDesconhecidoDaErro()
    {
        Questoes quest = new Questoes();
        Assert.Equal("Erro", quest.getPergunta("Rim"));
        Assert.Equal(new[] { "Erro" }, quest.getOpcoes("Rim"));
    }
}
