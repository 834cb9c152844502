<%@ WebService Class="BookServiceStub.BookService, BookServiceHost" %>
