-- Rows the site needs to run: job states, the service account (wsid 1, AppSetting ServiceID) and one user,
-- the MyDB host, two queues for each target (MyDB and SAMPLE), and made-up objects in the sample catalog.
-- Passwords are stored as Base64 of the SHA-256 of their UTF-8 bytes: service account "service", user
-- "demo" with password "demo".
use casjobs
go

insert into status (status, text, html) values (0, 'ready', '<span class="ready">Ready</span>')
insert into status (status, text, html) values (1, 'started', '<span class="started">Started</span>')
insert into status (status, text, html) values (2, 'cancelling', '<span class="cancelling">Cancelling</span>')
insert into status (status, text, html) values (3, 'cancelled', '<span class="cancelled">Cancelled</span>')
insert into status (status, text, html) values (4, 'failed', '<span class="failed">Failed</span>')
insert into status (status, text, html) values (5, 'finished', '<span class="finished">Finished</span>')

insert into users (webservicesid, userid, name, email, pwencrypted, privileges, createdby, emaillevel, gvisible)
values (1, 'casjobs', 'Service account', 'casjobs@localhost', 'nfawJqjGwm48Os0jcKFuk//9wAFf9b2Hkhh4gCXbAoA=', 'admin', 1, 0, 0)
insert into users (webservicesid, userid, name, email, pwencrypted, privileges, createdby, emaillevel, gvisible)
values (2, 'demo', 'Demo User', 'demo@localhost', 'KpdRbDVLaISM29j1SiJqClWyHtE44getbFy7nACqWuo=', '', 1, 3, 1)

insert into mydbhosts (mydbhost, connectionstring, [user], pass, server)
values ('MYDB1', 'Data Source=127.0.0.1,$(PORT);Initial Catalog=master;User ID=mydbuser;Password=mydbpass;', 'mydbuser', 'mydbpass', 'MYDB1')

insert into servers (name, queue, target, usr, host, cat, execlimit, privs, password, cstringextra, rank)
values ('MYDB_Q1', 1, 'MyDB', 'mydbuser', '127.0.0.1,$(PORT)', 'master', 1000, null, 'mydbpass', '', 2)
insert into servers (name, queue, target, usr, host, cat, execlimit, privs, password, cstringextra, rank)
values ('MYDB_Q500', 500, 'MyDB', 'mydbuser', '127.0.0.1,$(PORT)', 'master', 0, null, 'mydbpass', '', 2)
insert into servers (name, queue, target, usr, host, cat, execlimit, privs, password, cstringextra, rank)
values ('SAMPLE_Q1', 1, 'SAMPLE', 'sampleuser', '127.0.0.1,$(PORT)', 'sample', 1000, null, 'samplepass', '', 1)
insert into servers (name, queue, target, usr, host, cat, execlimit, privs, password, cstringextra, rank)
values ('SAMPLE_Q500', 500, 'SAMPLE', 'sampleuser', '127.0.0.1,$(PORT)', 'sample', 0, null, 'samplepass', '', 1)
go

use sample
go

insert into objects values (1, 'Aldor-1', 'STAR', 10.684, 41.269, 12.4, 0.0)
insert into objects values (2, 'Aldor-2', 'STAR', 10.702, 41.301, 14.1, 0.0)
insert into objects values (3, 'Brenn Cluster', 'CLUSTER', 56.75, 24.117, 6.3, 0.0)
insert into objects values (4, 'Corvin A', 'GALAXY', 148.888, 69.065, 7.9, 0.0009)
insert into objects values (5, 'Corvin B', 'GALAXY', 148.968, 69.68, 8.4, 0.0007)
insert into objects values (6, 'Dessa Nebula', 'NEBULA', 83.822, -5.391, 4.0, 0.0)
insert into objects values (7, 'Elmar QSO', 'QSO', 187.278, 2.052, 12.9, 0.158)
insert into objects values (8, 'Fenwick Group', 'GALAXY', 202.47, 47.195, 8.9, 0.0015)
insert into objects values (9, 'Garrow-7', 'STAR', 279.234, 38.784, 0.03, 0.0)
insert into objects values (10, 'Halden QSO', 'QSO', 150.112, 2.201, 17.3, 1.62)
insert into objects values (11, 'Isolde Cloud', 'NEBULA', 201.365, -43.019, 7.0, 0.0)
insert into objects values (12, 'Jarrow Pair', 'GALAXY', 13.187, -72.829, 2.7, 0.0005)
go
