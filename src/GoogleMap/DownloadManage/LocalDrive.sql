create table LocalDrive (LocalID integer primary key, PPOEName text, UserID text, PassWord text);
insert into LocalDrive (LocalID, PPOEName, UserID, PassWord) values (1, '', '', '');
