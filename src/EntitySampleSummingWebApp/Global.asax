<%@ Application Inherits="EntitySampleSumming.MvcApplication" %>
