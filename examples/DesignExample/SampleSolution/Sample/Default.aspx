<%@ Page Language="C#" %>
<%@ Register Assembly="JallaRel.PostgreSql, Version=3.0.2.0, Culture=neutral, PublicKeyToken=09af7300716cd7bc" Namespace="JallaRel.PostgreSql" TagPrefix="pg" %>
<html><body><form runat="server"></form></body></html>
