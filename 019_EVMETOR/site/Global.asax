<%@ Application Inherits="EVMETOR.WebApi.WebApiApplication" Language="C#" %>
