-- The tables of CommonContext.SQLite.ssdl, which ProjectFactory.CreateNew writes into a new project database on SQLite.
CREATE TABLE T_Author (Id int NOT NULL PRIMARY KEY, Name nvarchar, CreatedBy nvarchar, PathLocator nvarchar, DateCreated datetime, DateLastAccessed datetime, DateLastModified datetime);
