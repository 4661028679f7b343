<%@ Application Inherits="PaintingGallery.MvcApplication" %>
