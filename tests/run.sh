#!/bin/bash
# Checks the pages of a copy of the site on a fresh database.
dotnet build -clp:ErrorsOnly src/EntitySampleSummingWebApp || exit 1
t=$(mktemp -d) && cp -r nginx.conf src $t && cd $t/src/EntitySampleSummingWebApp/App_Data
rm -f *.db && sqlite3 EmployeeTimeSheet.db ".read EmployeeTimeSheet.sql" "INSERT INTO EmployeeTimeSheet VALUES
(1,2,'Bob','09:00','2026-01-08','Delta'),(2,1,'Ann','08:30','2026-01-05','Alpha'),(3,1,'Ann','07:45','2026-01-06','Beta'),
(4,1,'Ann','01:00','2026-01-07','Alpha'),(5,1,'Ann','02:10','2026-02-03','Gamma')"
cd $t
fastcgi-mono-server4 --applications=/:src/EntitySampleSummingWebApp --socket=tcp:127.0.0.1:9000 &>log & f=$!
nginx -p $t -c nginx.conf 2>>log & n=$!
trap 'kill $f $n; rm -rf $t' EXIT
curl -s --retry 30 --retry-connrefused --retry-delay 1 127.0.0.1:8080 >/dev/null
p=0 e=0
check() { curl -s "127.0.0.1:8080$1" | tr -d '\n' | grep -q "$2" && p=$((p+1)) || { e=$((e+1)); echo "FAIL: $1"; }; }
# a month's rows only, each EmpId linked to the details
check '/?monthSeleted=2' 'month=2">1</a></td><td>Ann</td><td>Gamma</td><td>2:10<'
# no month means January; minutes carry into hours; projects once each
check / '<td>Ann</td><td>Alpha,Beta</td><td>17:15<'
# details: that employee's rows in that month only
check '/Home/GetEmployeeDetails?EmpId=1&month=1' 'th></tr><tr><td>2026-01-05</td><td>Ann.*01:00</td></tr></table>'
echo "$p passed, $e failed"
[ $e = 0 ]
