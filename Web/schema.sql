-- Tables of ApplicationDbContext for MariaDB. Load into an empty database:
--   mariadb web < schema.sql
SET FOREIGN_KEY_CHECKS = 0;

CREATE TABLE enterprises (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Number varchar(9) NOT NULL,
    Name varchar(150) NOT NULL
);

CREATE TABLE users (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Login varchar(45) NOT NULL,
    Password varchar(64) NOT NULL,
    Blocked tinyint(1) NOT NULL DEFAULT 0,
    AdminRole tinyint(1) NOT NULL DEFAULT 0,
    EnterpriseId int NOT NULL,
    LastSeen datetime NULL,
    DefaultSubdivisionId int NULL,
    FOREIGN KEY (EnterpriseId) REFERENCES enterprises (Id),
    FOREIGN KEY (DefaultSubdivisionId) REFERENCES subdivisions (Id)
);

CREATE TABLE price_categories (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(45) NOT NULL,
    Percent float NULL,
    EnterpriseId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (EnterpriseId) REFERENCES enterprises (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE subdivisions (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    price_categoryId int NOT NULL,
    Name varchar(45) NOT NULL,
    Markup float NOT NULL,
    Tax float NOT NULL,
    transportationCosts float NOT NULL,
    Discount float NOT NULL,
    Surcharge float NOT NULL,
    RoundingDown tinyint(1) NOT NULL DEFAULT 0,
    EnterpriseId int NOT NULL,
    FOREIGN KEY (price_categoryId) REFERENCES price_categories (Id),
    FOREIGN KEY (EnterpriseId) REFERENCES enterprises (Id)
);

CREATE TABLE product_groups (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(45) NOT NULL,
    EnterpriseId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (EnterpriseId) REFERENCES enterprises (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE dish_groups (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(45) NOT NULL,
    EnterpriseId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (EnterpriseId) REFERENCES enterprises (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE products (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(45) NOT NULL,
    StockPrice float NULL,
    CardPrice float NULL,
    WithOutSurcharge tinyint(1) NOT NULL DEFAULT 0,
    SubdivisionId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (SubdivisionId) REFERENCES subdivisions (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE cards (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Date datetime NOT NULL,
    product_groupId int NOT NULL,
    Name varchar(45) NOT NULL,
    dish_groupId int NOT NULL,
    RecipeNumber int NOT NULL,
    `Out` varchar(255) NOT NULL,
    Discount float NOT NULL,
    Surcharge float NOT NULL,
    Tax float NOT NULL,
    Quantity float NOT NULL,
    QuantityIsWeight int NOT NULL,
    SubdivisionId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (product_groupId) REFERENCES product_groups (Id),
    FOREIGN KEY (dish_groupId) REFERENCES dish_groups (Id),
    FOREIGN KEY (SubdivisionId) REFERENCES subdivisions (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE card_products (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ProductId int NOT NULL,
    Norm float NULL,
    hum_fat float NULL,
    CardId int NOT NULL,
    FOREIGN KEY (ProductId) REFERENCES products (Id),
    FOREIGN KEY (CardId) REFERENCES cards (Id)
);

CREATE TABLE workers (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(45) NOT NULL,
    SubdivisionId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (SubdivisionId) REFERENCES subdivisions (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE orders (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Date datetime NOT NULL,
    Shift int NOT NULL,
    SubdivisionId int NOT NULL,
    WorkerId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (SubdivisionId) REFERENCES subdivisions (Id),
    FOREIGN KEY (WorkerId) REFERENCES workers (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE order_cards (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Count double NOT NULL,
    CardId int NOT NULL,
    OrderId int NOT NULL,
    FOREIGN KEY (CardId) REFERENCES cards (Id),
    FOREIGN KEY (OrderId) REFERENCES orders (Id)
);

CREATE TABLE menus (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Date datetime NOT NULL,
    SubdivisionId int NOT NULL,
    CreatorId int NULL,
    CreateDate datetime NULL,
    EditorId int NULL,
    EditDate datetime NULL,
    FOREIGN KEY (SubdivisionId) REFERENCES subdivisions (Id),
    FOREIGN KEY (CreatorId) REFERENCES users (Id),
    FOREIGN KEY (EditorId) REFERENCES users (Id)
);

CREATE TABLE menu_cards (
    Id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CardId int NOT NULL,
    MenuId int NOT NULL,
    FOREIGN KEY (CardId) REFERENCES cards (Id),
    FOREIGN KEY (MenuId) REFERENCES menus (Id)
);

SET FOREIGN_KEY_CHECKS = 1;
