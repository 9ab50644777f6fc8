<%@ WebHandler Class="ZentatorCheckData" %>
