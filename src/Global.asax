<%@ Application Inherits="ASP.global_asax" ClassName="TicketsApplication" Language="C#" %>
