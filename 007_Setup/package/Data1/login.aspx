<%@ Page Language="C#" %>
<html><body>login</body></html>
