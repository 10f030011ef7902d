// Substituto simples do servidor COM smart11.ucom_invoke_function do ERP Smart, que não existe aqui:
// guarda os valores de Add, faz em invoke a parte do ERP e devolve os resultados em Get.
using System;
using System.Collections;
using System.Xml.Linq;

namespace smart11
{
    public class ucom_invoke_function
    {
        private Hashtable aValores = new Hashtable();

        public void Add(string sNome, string sValor)
        {
            aValores[sNome] = sValor;
        }

        public object Get(string sNome)
        {
            return aValores[sNome];
        }

        // Exporta o período para um arquivo XML em \smart\temp\
        public void invoke(string sFuncao, string sBiblioteca)
        {
            if (String.IsNullOrEmpty((string)Get("login")) || String.IsNullOrEmpty((string)Get("senha")))
            {
                aValores["erro"] = "Login ou senha não informados";
                aValores["xml"] = "Erro";
                return;
            }

            var sArquivo = "hp_" + Guid.NewGuid().ToString("N") + ".xml";
            new XElement("exportacao_hp",
                new XElement("login", Get("login")),
                new XElement("dt_inicial", Get("dt_inicial")),
                new XElement("dt_final", Get("dt_final"))).Save(@"\smart\temp\" + sArquivo);

            aValores["xml"] = "Sucesso";
            aValores["arquivo"] = sArquivo;
            aValores["erro"] = "";
        }
    }
}
