-- The program's database (fitness.mdb beside the program), as the forms use it. The database
-- stand-in of stubs/ makes a new fitness.mdb from this file when none exists.
CREATE TABLE genelayarlar (id INTEGER PRIMARY KEY AUTOINCREMENT, kullaniciadi TEXT COLLATE NOCASE, sifre TEXT COLLATE NOCASE);
CREATE TABLE lisans (id INTEGER PRIMARY KEY AUTOINCREMENT, lisans TEXT COLLATE NOCASE);
CREATE TABLE musteriler (id INTEGER PRIMARY KEY AUTOINCREMENT, kayittarih DATETIME, isim TEXT COLLATE NOCASE, mail TEXT COLLATE NOCASE, telefon TEXT COLLATE NOCASE, aciklama TEXT COLLATE NOCASE);
CREATE TABLE bransuyelik (id INTEGER PRIMARY KEY AUTOINCREMENT, bransuyelik TEXT COLLATE NOCASE);
CREATE TABLE egitmen (id INTEGER PRIMARY KEY AUTOINCREMENT, egitmen TEXT COLLATE NOCASE);
CREATE TABLE uyelikler (id INTEGER PRIMARY KEY AUTOINCREMENT, tarih DATETIME, mid INTEGER, bransuyelik INTEGER, egitmen INTEGER, uyelik_baslangic DATETIME, uyelik_bitis DATETIME, ucret INTEGER);
CREATE TABLE odemeler (id INTEGER PRIMARY KEY AUTOINCREMENT, islemtarih DATETIME, odemetarih DATETIME, mid INTEGER, odemesekli INTEGER, odenen INTEGER);
INSERT INTO genelayarlar (id, kullaniciadi, sifre) VALUES (1, 'admin', 'admin');
INSERT INTO lisans (id, lisans) VALUES (1, '');
