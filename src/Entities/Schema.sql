-- One table per entity, named after its class; each business transaction runs this script.
CREATE TABLE IF NOT EXISTS AggregationEntity (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, Name TEXT);
CREATE TABLE IF NOT EXISTS AggregatedEntity (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, Name TEXT);
CREATE TABLE IF NOT EXISTS AggregationAttributesEntity (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL,
    AggregationId INTEGER, NullableAggregationId INTEGER);
CREATE TABLE IF NOT EXISTS RootEntityWithSingleComposition (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, Name TEXT);
CREATE TABLE IF NOT EXISTS ChildEntity (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, Name TEXT);
CREATE TABLE IF NOT EXISTS ChildEntityList (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, Name TEXT);
CREATE TABLE IF NOT EXISTS CloneBaseEntity (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, UniqueIdentifier TEXT,
    Name TEXT, Identifier2 TEXT, Numb INTEGER, CloneCompositionEntity1CompId INTEGER, CloneCompositionEntity2CompId INTEGER,
    CloneCompositionEntity3CompId INTEGER, CloneCompositionEntity4CompId INTEGER);
CREATE TABLE IF NOT EXISTS CloneCompositionEntity1 (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, UniqueIdentifier TEXT, Name TEXT);
CREATE TABLE IF NOT EXISTS CloneCompositionEntity2 (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, UniqueIdentifier TEXT, Name TEXT);
CREATE TABLE IF NOT EXISTS CloneCompositionEntity3 (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, UniqueIdentifier TEXT, Name TEXT);
CREATE TABLE IF NOT EXISTS CloneCompositionEntity4 (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL, UniqueIdentifier TEXT, Name TEXT);
CREATE TABLE IF NOT EXISTS House (Id INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER NOT NULL,
    IsForSale INTEGER, ViewDescription TEXT, NumberOfRooms INTEGER, BuildDate TEXT, Name TEXT);

-- Numb comes from the persistence layer: 13 once inserted, 7 after each update of the version.
CREATE TRIGGER IF NOT EXISTS CloneBaseEntityInserted AFTER INSERT ON CloneBaseEntity
BEGIN
    UPDATE CloneBaseEntity SET Numb = 13 WHERE Id = NEW.Id;
END;
CREATE TRIGGER IF NOT EXISTS CloneBaseEntityUpdated AFTER UPDATE OF VersionNumber ON CloneBaseEntity
BEGIN
    UPDATE CloneBaseEntity SET Numb = 7 WHERE Id = NEW.Id;
END;
