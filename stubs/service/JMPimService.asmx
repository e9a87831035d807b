<%@ WebService Language="C#" Class="JMPimService" %>
