-- The tables and columns that FrontConfig reads and writes, in their plainest form.
CREATE TABLE ProductLevel (
    ProductLevelID INT NOT NULL PRIMARY KEY,
    ProductLevelName VARCHAR(100) NOT NULL DEFAULT '',
    IsShop INT NOT NULL DEFAULT 0,
    MasterShop INT NOT NULL DEFAULT 0,
    Deleted INT NOT NULL DEFAULT 0,
    IPAddress VARCHAR(100)
);

CREATE TABLE ComputerName (
    ComputerID INT NOT NULL PRIMARY KEY,
    ComputerName VARCHAR(100) NOT NULL DEFAULT '',
    ComputerType INT NOT NULL DEFAULT 0,
    Deleted INT NOT NULL DEFAULT 0
);

CREATE TABLE ComputerAccess (
    ComputerID INT NOT NULL,
    ProductLevelID INT NOT NULL,
    PRIMARY KEY (ComputerID, ProductLevelID)
);

CREATE TABLE ProductRegion (
    RegionID INT NOT NULL PRIMARY KEY,
    RegionName VARCHAR(100) NOT NULL DEFAULT '',
    IP_Connection VARCHAR(100),
    ConnectionType INT NOT NULL DEFAULT 1
);

CREATE TABLE PayType (
    TypeID INT NOT NULL PRIMARY KEY,
    DisplayName VARCHAR(100) NOT NULL DEFAULT '',
    EDCType INT NOT NULL DEFAULT 0,
    IsAvailable INT NOT NULL DEFAULT 1,
    Deleted INT NOT NULL DEFAULT 0
);

CREATE TABLE EDC_TypeName (
    EDCTypeID INT NOT NULL PRIMARY KEY,
    EDCTypeName VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE ExportDataType (
    DataTypeID INT NOT NULL PRIMARY KEY,
    DataTypeName VARCHAR(100) NOT NULL DEFAULT ''
);

-- HQ: the region and the product level that Connect reads and Save HQ updates.
INSERT INTO ProductLevel (ProductLevelID, ProductLevelName) VALUES (1, 'HQ');
INSERT INTO ProductRegion (RegionID, RegionName) VALUES (1, 'HQ');
