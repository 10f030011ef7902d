/*
 * Exposes a SOAP web method that takes a login, password and date range, hands them as named
 * values to a late-bound COM object, runs an export function on it and reads back an error text, a
 * status and a file name. Those three outputs go into an XMLretorno. exportarXmlHPDCallBack then
 * decides the outcome: only the status "Sucesso" leads callBack to load the named file from
 * \smart\temp\ as bytes. Any other status becomes "Erro" with the COM error text.
 * HPDExportacaoRetorno carries the final status, message and file bytes to the client.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ExportacaoMelbeRo
{
    public class HPDExportacaoRetorno
    {
        public string Status;
        public string Msg;
        public byte[] Xml;
    }
}

namespace ExportacaoMelbeRo
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class WSHPD : WebService
    {
        [WebMethod]
        public HPDExportacaoRetorno exportarHPD(string sLogin, string sSenha, System.DateTime dDtInicial, System.DateTime dDtFinal)
        {
            XMLretorno aRet;

            // The object is created from its ProgID, and every later member is resolved by name at
            // runtime, so a wrong member name fails only when that call runs.
            Object acesso = Microsoft.VisualBasic.Interaction.CreateObject("smart11.ucom_invoke_function", "");
            object[] parameters = new object[2] { "login", sLogin };
            // copyBack marks the value argument as by-reference, so a value the COM method writes
            // back is copied into sLogin; the key is never copied back.
            bool[] copyBack = new bool[2];
            copyBack[0] = false;
            copyBack[1] = true;

            NewLateBinding.LateCall(acesso, null, "Add", parameters, null, null, copyBack, true);
            if (copyBack[1])
            {
                sLogin = (string)Conversions.ChangeType(parameters[1], typeof(string));
            }

            parameters = new object[2] { "senha", sSenha };
            copyBack = new bool[2];
            copyBack[0] = false;
            copyBack[1] = true;

            NewLateBinding.LateCall(acesso, null, "Add", parameters, null, null, copyBack, true);
            if (copyBack[1])
            {
                sSenha = (string)Conversions.ChangeType(parameters[1], typeof(string));
            }

            // No copy-back array is passed here, so the dates are sent one way only.
            NewLateBinding.LateCall(acesso, null, "Add", new object[2] { "dt_inicial", Conversions.ToString(dDtInicial) }, null, null, null, true);
            NewLateBinding.LateCall(acesso, null, "Add", new object[2] { "dt_final", Conversions.ToString(dDtFinal) }, null, null, null, true);
            // The invoke call must come after all Add calls and before the Get calls, because the
            // outputs are read back from this same object.
            NewLateBinding.LateCall(acesso, null, "invoke", new object[2] { "uof_exportacao_hp", "b2b.pbd" }, null, null, null, true);

            object erro = NewLateBinding.LateGet(acesso, null, "Get", new object[1] { "erro" }, null, null, null);
            object sStatus = NewLateBinding.LateGet(acesso, null, "Get", new object[1] { "xml" }, null, null, null);
            object sArquivo = NewLateBinding.LateGet(acesso, null, "Get", new object[1] { "arquivo" }, null, null, null);

            aRet = new XMLretorno();

            // Status takes the "xml" output, and the success check later compares it exactly
            // against "Sucesso".
            aRet.Status = Conversions.ToString(sStatus);
            aRet.Msg = Conversions.ToString(erro);
            aRet.Arquivo = Conversions.ToString(sArquivo);

            return (exportarXmlHPDCallBack(aRet));
        }

        // Método para verificar se o sucesso na busca do arquivo
        public HPDExportacaoRetorno exportarXmlHPDCallBack(XMLretorno sXmlRet)
        {
            var aControl = new HPDExportacaoRetorno();

            // The comparison is exact and case-sensitive, so a null, empty or differently cased
            // status takes the error branch, and Xml stays null.
            if (sXmlRet.Status == "Sucesso")
            {
                HPDExportacaoRetorno aCallBack = callBack(sXmlRet);
                aControl.Status = aCallBack.Status;
                aControl.Msg = aCallBack.Msg;
                aControl.Xml = aCallBack.Xml;
            }
            else
            {
                aControl.Status = "Erro";
                aControl.Msg = sXmlRet.Msg;
            }

            return aControl;
        }
        
        //Método para ler o arquivo gerado em byte[]
        public HPDExportacaoRetorno callBack(XMLretorno sXmlRet)
        {
            byte[] aRet;
            var aControl = new HPDExportacaoRetorno();

            // Verificar se o arquivo existe
            var sArquivo = @"\smart\temp\" + sXmlRet.Arquivo;
            bool bExist = File.Exists(sArquivo);
            if (!bExist)
            {
                aControl.Status = "Erro";
                aControl.Msg = "Arquivo não encontrado";
                return aControl;
            }

            // Enviar o arquivo de volta ao cliente
            aRet = File.ReadAllBytes(sArquivo);
            aControl.Status = sXmlRet.Status;
            aControl.Msg = sXmlRet.Msg;
            aControl.Xml = aRet;

            return aControl;
        }   
    }
}

namespace ExportacaoMelbeRo
{
    public class XMLretorno
    {
        public string Arquivo;
        public string Status;
        public string Msg;
    }
}
