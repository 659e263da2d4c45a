<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.StyleResources" %>
<link rel="stylesheet" type="text/css" href="<%= DefaultStyleSrc %>" />
<link rel="stylesheet" type="text/css" href="<%= BaseStyleSrc %>" />
<link rel="stylesheet" type="text/css" href="<%= BrimelorStyleSrc %>" />
<link rel="stylesheet" type="text/css" href="<%= MenuStyleSrc %>" />
<link rel="stylesheet" type="text/css" href="<%= VideoStyleSrc %>" />
<link rel="shortcut icon" href="<%= FaviconSrc %>" />
