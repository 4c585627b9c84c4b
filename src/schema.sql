-- The hospital database's login row: the claims gateway's address, its token and the logins.
CREATE TABLE IF NOT EXISTS LoginInfo (
    ID INT NOT NULL PRIMARY KEY,
    EClaimsURI VARCHAR(255),
    TokenType VARCHAR(50),
    Token VARCHAR(1024),
    MLUserName VARCHAR(100),
    MLPassword VARCHAR(100),
    PHUserName VARCHAR(100),
    PHPassword VARCHAR(100),
    TokenUserName VARCHAR(100),
    TokenPassword VARCHAR(100)
);
