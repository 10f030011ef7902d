<%@ WebService Language="C#" CodeBehind="WSHPD.cs" Class="ExportacaoMelbeRo.WSHPD" %>
