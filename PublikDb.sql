-- Schema of PublikDb.sdf: kinds of printed material, contacts, what they subscribe to, settings.
CREATE TABLE Nastaveni (
    idNastaveni INTEGER PRIMARY KEY,
    smtp TEXT,
    portSmtp TEXT,
    SSL INTEGER NOT NULL DEFAULT 0,
    prihlasovaniSmtp INTEGER NOT NULL DEFAULT 0,
    PrihlaseniJmenoSmtp TEXT,
    PrihlaseniHesloSmtp TEXT,
    EmailOdesilatelSmtp TEXT,
    NazevOdesilatelSmtp TEXT,
    Antialiasing INTEGER NOT NULL DEFAULT 0
);
INSERT INTO Nastaveni VALUES (1, '', '', 0, 0, '', '', '', '', 0);

CREATE TABLE DruhTiskovin (
    idDruh INTEGER PRIMARY KEY,
    nazev TEXT NOT NULL
);
INSERT INTO DruhTiskovin (nazev) VALUES ('Leták');
INSERT INTO DruhTiskovin (nazev) VALUES ('Brožura');
INSERT INTO DruhTiskovin (nazev) VALUES ('Katalog');
INSERT INTO DruhTiskovin (nazev) VALUES ('Pozvánka');

CREATE TABLE Kontakty (
    IdKontakt INTEGER PRIMARY KEY AUTOINCREMENT,
    email TEXT NOT NULL,
    firma TEXT,
    jmeno TEXT,
    prijmeni TEXT
);

CREATE TABLE Odebira (
    idKontakt INTEGER NOT NULL REFERENCES Kontakty (IdKontakt),
    idDruh INTEGER NOT NULL REFERENCES DruhTiskovin (idDruh)
);
