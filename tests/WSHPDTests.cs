/*
 * Checks WSHPD's two export entry points with xUnit: exportarHPD for a full period and for a
 * missing login, and exportarXmlHPDCallBack for a result that names a file that does not exist.
 */
using System;
using System.Text;
using ExportacaoMelbeRo;
using Xunit;

namespace ExportacaoMelbeRo.Tests
{
    public class WSHPDTests
    {
        [Fact]
        public void exportarHPD_devolve_o_arquivo_do_periodo()
        {
            // The export saves its XML under \smart\temp\, so that folder must exist or the save
            // throws.
            var aRet = new WSHPD().exportarHPD("maria", "segredo", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));

            Assert.Equal("Sucesso", aRet.Status);
            var sXml = Encoding.UTF8.GetString(aRet.Xml);
            // The dates are expected month first, so 31 January 2026 must appear as 01/31/2026.
            Assert.Contains("01/01/2026", sXml);
            Assert.Contains("01/31/2026", sXml);
        }

        [Fact]
        public void exportarHPD_sem_login_devolve_o_erro_do_ERP()
        {
            var aRet = new WSHPD().exportarHPD("", "segredo", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));

            Assert.Equal("Erro", aRet.Status);
            // This is the text ucom_invoke_function.invoke stores under erro when the login or
            // password is empty.
            Assert.Equal("Login ou senha não informados", aRet.Msg);
            Assert.Null(aRet.Xml);
        }

        [Fact]
        public void exportarXmlHPDCallBack_sem_arquivo_avisa()
        {
            var sXmlRet = new XMLretorno { Status = "Sucesso", Arquivo = "inexistente.xml" };

            // The Sucesso status alone is not enough: the named file must also exist, or no bytes
            // come back.
            var aRet = new WSHPD().exportarXmlHPDCallBack(sXmlRet);

            Assert.Equal("Arquivo não encontrado", aRet.Msg);
            Assert.Null(aRet.Xml);
        }
    }
}
