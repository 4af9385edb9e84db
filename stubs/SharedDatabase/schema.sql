-- Stand-in for the maker's shared database server: a local SQLite file with the Version table
-- only. It has no License table, so every licence lookup fails and the licence is refused.
CREATE TABLE "Version" (
    "ID" INTEGER PRIMARY KEY,
    "Plugin" nvarchar,
    "Number" nvarchar,
    "Info" nvarchar
);
