set -e
dotnet build
p=bin/Debug/net10.0/Parsing
[ "$($p -o,-n -v -o a.txt -v -n x b -v)" = "[-n, x] [-o, a.txt]
-v
b -v" ]
[ "$($p -o -v -v -o)" = "
-v
-o" ]
echo pass
