-- The site's SQLite database (App_Data/clickIn.db is made from this file by the start and test commands).
CREATE TABLE Users (
  userId nvarchar PRIMARY KEY NOT NULL,
  fname nvarchar NOT NULL,
  lname nvarchar NOT NULL,
  designation nvarchar NOT NULL,
  country nvarchar NOT NULL,
  city nvarchar NOT NULL,
  dob datetime NOT NULL,
  password nvarchar NOT NULL,
  cover nvarchar,
  profile nvarchar
);
CREATE TABLE Friends (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  senderName nvarchar NOT NULL,
  receiver nvarchar NOT NULL,
  status nvarchar NOT NULL
);
CREATE TABLE messages (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  subject nvarchar,
  sender nvarchar NOT NULL REFERENCES Users(userId),
  receiver nvarchar NOT NULL REFERENCES Users(userId),
  description nvarchar,
  status nvarchar
);
CREATE TABLE pictures (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  path nvarchar,
  owner nvarchar NOT NULL REFERENCES Users(userId),
  status nvarchar NOT NULL
);
CREATE TABLE pictureComments (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  commentor nvarchar,
  comment nvarchar,
  picId int
);
CREATE TABLE pictureLikes (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  liker nvarchar NOT NULL REFERENCES Users(userId),
  picId int NOT NULL REFERENCES pictures(Id)
);
CREATE TABLE posts (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  postData nvarchar,
  owner nvarchar NOT NULL REFERENCES Users(userId),
  status nvarchar NOT NULL
);
CREATE TABLE postComments (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  commentor nvarchar,
  comment nvarchar,
  picId int
);
CREATE TABLE postLikes (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  Liker nvarchar NOT NULL REFERENCES Users(userId),
  postId int NOT NULL REFERENCES posts(Id)
);
CREATE TABLE videos (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  path nvarchar,
  owner nvarchar NOT NULL,
  status nvarchar NOT NULL
);
CREATE TABLE videoComments (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  commentor nvarchar,
  comment nvarchar,
  picId int
);
CREATE TABLE videoLikes (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  Liker nvarchar NOT NULL,
  videoId int NOT NULL
);
